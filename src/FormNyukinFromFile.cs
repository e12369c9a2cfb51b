using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 結果ファイルから一括入金処理。振替結果 0 (振替済) のデータレコードごとに、顧客の最新の行へ
    /// 入金処理 (FormNyukinEach と同じ計算) をする: 振替額 = 金額, 振替日 = 引落日,
    /// 差引残 = 前月残 + 今回の料金 - 振替額, 入金予定額 = 差引残。
    /// </summary>
    public partial class FormNyukinFromFile : Form
    {
        private static readonly string[] ryokin = { "前月残", "基本料金", "超過料金", "量水器", "基本料金温泉", "超過料金温泉", "量水器温泉", "共益費", "排水施設" };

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
            DateTime trnsDate = FdRecord.DebitDate(recs[0]);
            var upd = new List<int[]>();   // 顧客番号, 振替額, 差引残
            long total = 0;
            listBox1.Items.Clear();
            foreach (byte[] r in recs)
            {
                if (r[0] != '2' || FdRecord.Get(r, FdRecord.Kekka, 1) != "0") continue;
                int id = int.Parse(FdRecord.Get(r, FdRecord.Cstm, FdRecord.CstmLen));
                int gaku = int.Parse(FdRecord.Get(r, FdRecord.Amount, FdRecord.AmountLen));
                int? zan = lastZan(id);
                if (zan == null)
                {
                    listBox1.Items.Add(string.Format(ConfOpt.cstmidFmt, id) + " " + FdRecord.Get(r, FdRecord.Kana, FdRecord.KanaLen).Trim() + " " + gaku.ToString("N0"));
                    continue;
                }
                upd.Add(new int[] { id, gaku, zan.Value - gaku });
                total += gaku;
            }
            DbFunc.sTrans = DbFunc.cn.BeginTransaction();
            try
            {
                DbFunc.cmd.Transaction = DbFunc.sTrans;
                foreach (int[] u in upd)
                {
                    DbFunc.cmd.Parameters.Clear();
                    DbFunc.cmd.CommandText = "update data set 振替額=?, 振替日=?, 差引残=?, nyukin_plan=? where lastflag=1 and cstmid=?";
                    DbFunc.cmd.Parameters.AddWithValue("?", u[1]);
                    DbFunc.cmd.Parameters.Add(new OleDbParameter("?", OleDbType.Date) { Value = trnsDate });
                    DbFunc.cmd.Parameters.AddWithValue("?", u[2]);
                    DbFunc.cmd.Parameters.AddWithValue("?", u[2]);
                    DbFunc.cmd.Parameters.AddWithValue("?", u[0]);
                    DbFunc.cmd.ExecuteNonQuery();
                }
                DbFunc.sTrans.Commit();
            }
            catch (Exception ex)
            {
                DbFunc.sTrans.Rollback();
                MessageBox.Show("保存できませんでした\n" + ex.Message, "エラー");
                return;
            }
            finally
            {
                DbFunc.cmd.Parameters.Clear();
            }
            lblResult.Text = string.Format("入金処理 {0} 件　合計 {1:N0} 円　振替日 {2}", upd.Count, total, trnsDate.ToShortDateString());
            if (listBox1.Items.Count > 0) lblResult.Text += "\n該当する顧客のない (または未検針の) レコード " + listBox1.Items.Count + " 件";
            MessageBox.Show(lblResult.Text);
        }

        /// <summary>
        /// 最新の行の 前月残 + 今回の料金。一度も検針していない顧客 (行が 1 つ) と、
        /// 行のない顧客は null (FormNyukinEach でも入金処理できない)。
        /// </summary>
        private int? lastZan(int id)
        {
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.CommandText = "select count(*) from data where cstmid=?";
            DbFunc.cmd.Parameters.AddWithValue("?", id);
            bool metered = (int)DbFunc.cmd.ExecuteScalar() > 1;
            DbFunc.cmd.CommandText = "select * from data where lastflag=1 and cstmid=?";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            int? sum = null;
            if (metered && DbFunc.reader.Read())
            {
                sum = 0;
                foreach (string col in ryokin)
                {
                    int v;
                    int.TryParse(DbFunc.reader[col].ToString(), out v);
                    sum += v;
                }
            }
            DbFunc.reader.Close();
            return sum;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
