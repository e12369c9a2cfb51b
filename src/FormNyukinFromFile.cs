/*
 * Turns a transfer result file into payments. Exec reads every record and takes the debit date
 * from the first one. For each record whose first byte is '2' and whose result field is "0", it
 * builds the customer id and calls FormNyukinEach.nyukin, but only if metered accepts the
 * customer. Records that are skipped or fail are listed, and the count and total of the rest are
 * reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 結果ファイルから一括入金処理。振替結果 0 (振替済) のデータレコードごとに、顧客の最新の行へ
    /// 個別入金処理 (FormNyukinEach) で 振替額 = 金額, 振替日 = 引落日 の入金をする。
    /// </summary>
    public partial class FormNyukinFromFile : Form
    {
        public FormNyukinFromFile()
        {
            InitializeComponent();
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Path.GetFullPath(ConfOpt.workdir + "/fd");
            if (dlg.ShowDialog() == DialogResult.OK) tBxFile.Text = dlg.FileName;
        }

        private void btnExec_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tBxFile.Text))
            {
                MessageBox.Show("結果ファイルを選んでください");
                return;
            }
            List<byte[]> recs = FdRecord.Read(tBxFile.Text);
            // The debit date is read from recs[0] only and is used for every record.
            DateTime trnsDate = FdRecord.DebitDate(recs[0]);
            int count = 0;
            long total = 0;
            listBox1.Items.Clear();
            // One FormNyukinEach, never shown, is reused for all records and disposed of
            // afterwards.
            using (FormNyukinEach fn = new FormNyukinEach())
            {
                foreach (byte[] r in recs)
                {
                    if (r[0] != '2' || FdRecord.Get(r, FdRecord.Kekka, 1) != "0") continue;
                    // int.Parse drops leading zeros (for example "0000012" becomes 12) before
                    // ConfOpt.cstmidFmt rebuilds the id.
                    int id = int.Parse(FdRecord.Get(r, FdRecord.Cstm, FdRecord.CstmLen));
                    int gaku = int.Parse(FdRecord.Get(r, FdRecord.Amount, FdRecord.AmountLen));
                    string cstm = string.Format(ConfOpt.cstmidFmt, id);
                    // metered runs first, so nyukin is never called for a customer it rejects.
                    // Either failure lists the id, trimmed kana and amount.
                    if (!metered(cstm) || !fn.nyukin(cstm, true, trnsDate.ToShortDateString(), gaku))
                    {
                        listBox1.Items.Add(cstm + " " + FdRecord.Get(r, FdRecord.Kana, FdRecord.KanaLen).Trim() + " " + gaku.ToString("N0"));
                        continue;
                    }
                    count++;
                    // total is a long, so adding many int amounts cannot overflow it.
                    total += gaku;
                }
            }
            lblResult.Text = string.Format("入金処理 {0} 件　合計 {1:N0} 円　振替日 {2}", count, total, trnsDate.ToShortDateString());
            if (listBox1.Items.Count > 0) lblResult.Text += "\n該当する顧客のない (または未検針の) レコード " + listBox1.Items.Count + " 件";
            MessageBox.Show(lblResult.Text);
        }

        /// <summary>
        /// FormNyukinEach で入金処理できる顧客か: 顧客一覧にあり、一度は検針している (行が 2 つ以上)。
        /// </summary>
        private bool metered(string cstm)
        {
            // More than one row is needed, so a customer with a single data row gives false.
            if (Array.IndexOf(ConfOpt.cstmNums, cstm) < 0) return false;
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.CommandText = "select count(*) from data where cstmid=?";
            DbFunc.cmd.Parameters.AddWithValue("?", cstm);
            bool ret = (int)DbFunc.cmd.ExecuteScalar() > 1;
            DbFunc.cmd.Parameters.Clear();
            return ret;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
