/*
 * Fills a read-only grid from an account-transfer result file. In the default mode the file is
 * workdir/fd plus the fd_file of the bank picked in the combo box; in "import" mode a chosen file
 * is first copied into workdir/fd. Only records whose first byte is '2' become rows, named from
 * cstminfo or, failing that, from the record's kana field. Printing shares pos and endPos between
 * btnPrint_Click and the PrintPage handler, at 40 rows a page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// 振替結果。銀行から戻った口座振替ファイルの各データレコードを、顧客・氏名・金額・振替結果で一覧する。
    /// "import" (FDファイルから取込) では、選んだファイルを workdir/fd に写してから一覧する。
    /// </summary>
    public partial class FormKekka : Form
    {
        private SelectPrintPreviewDialog prtDlg;
        private int pos;
        private int endPos;
        private const int line4page = 40;

        public FormKekka() : this("")
        {
        }

        public FormKekka(string mode)
        {
            InitializeComponent();
            // banks[0] is not listed, so combo index i stands for banks[i + 1], which the
            // selection handler undoes by adding 1.
            for (int i = 1; i < ConfOpt.banks.Length; i++) comboBox1.Items.Add(ConfOpt.banks[i].bank_name);
            if (mode == "import")
            {
                Text = "FDファイルから取込";
                comboBox1.Visible = false;
            }
            else
            {
                // comboBox1 and tBxFile sit at the same place, so each mode hides one of them.
                tBxFile.Visible = btnRef.Visible = btnImport.Visible = false;
            }
        }

        // 銀行を選ぶと workdir/fd のその銀行のファイルを一覧する
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            list(ConfOpt.workdir + "/fd/" + ConfOpt.banks[comboBox1.SelectedIndex + 1].fd_file);
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK) tBxFile.Text = dlg.FileName;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(tBxFile.Text))
            {
                MessageBox.Show("ファイルを選んでください");
                return;
            }
            string dest = ConfOpt.workdir + "/fd/" + Path.GetFileName(tBxFile.Text);
            // Overwrites a file of the same name in workdir/fd, and skips the copy when the chosen
            // file already is that destination.
            if (Path.GetFullPath(dest) != Path.GetFullPath(tBxFile.Text)) File.Copy(tBxFile.Text, dest, true);
            list(dest);
        }

        private void list(string path)
        {
            // The grid is cleared first, so a missing file leaves it empty.
            dataGridView1.Rows.Clear();
            if (!File.Exists(path))
            {
                MessageBox.Show(path + " がありません");
                return;
            }
            foreach (byte[] r in FdRecord.Read(path))
            {
                if (r[0] != '2') continue;
                int id = int.Parse(FdRecord.Get(r, FdRecord.Cstm, FdRecord.CstmLen));
                DbFunc.cmd.Parameters.Clear();
                DbFunc.cmd.CommandText = "select name from cstminfo where cstmid=?";
                DbFunc.cmd.Parameters.AddWithValue("?", id);
                // ExecuteScalar gives null when no customer has this id, and the record's kana
                // name is shown instead.
                object name = DbFunc.cmd.ExecuteScalar() ?? FdRecord.Get(r, FdRecord.Kana, FdRecord.KanaLen).Trim();
                DbFunc.cmd.Parameters.Clear();
                // The one-character result code indexes kekkaWords, so code "1" shows as "1 "
                // followed by kekkaWords[1].
                string code = FdRecord.Get(r, FdRecord.Kekka, 1);
                dataGridView1.Rows.Add(string.Format(ConfOpt.cstmidFmt, id), name,
                    int.Parse(FdRecord.Get(r, FdRecord.Amount, FdRecord.AmountLen)).ToString("N0"),
                    code + " " + FdRecord.kekkaWords[int.Parse(code)]);
            }
            dataGridView1.AutoResizeColumns();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count == 0) return;
            pos = 0;
            endPos = 10000;
            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.AutoClose = true;
            prtDlg.ShowDialog();
            if (prtDlg.mOK)
            {
                // Pages map to row ranges of 40: FromPage 2 and ToPage 3 give pos 40 and endPos
                // 120, which prints rows 40 to 119, and a page of 0 means from the start or to the
                // end. pos is set again here because the preview has already run the PrintPage
                // handler.
                pos = prtDlg.FromPage > 0 ? line4page * (prtDlg.FromPage - 1) : 0;
                endPos = prtDlg.ToPage > 0 ? line4page * prtDlg.ToPage : 10000;
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fnt = new Font("ＭＳ ゴシック", 10);
            float[] x = { 0, 80, 330, 450 };
            float y = 0;
            e.Graphics.DrawString(Text + "　" + DateTime.Today.ToShortDateString(), fnt, Brushes.Black, 0, y);
            y += 30;
            for (int c = 0; c < 4; c++) e.Graphics.DrawString(dataGridView1.Columns[c].HeaderText, fnt, Brushes.Black, x[c], y);
            for (int n = 0; n < line4page && pos < dataGridView1.Rows.Count && pos < endPos; n++, pos++)
            {
                y += 22;
                for (int c = 0; c < 4; c++) e.Graphics.DrawString(dataGridView1.Rows[pos].Cells[c].Value.ToString(), fnt, Brushes.Black, x[c], y);
            }
            // Another page is requested while rows remain before both the grid's end and endPos.
            e.HasMorePages = pos < dataGridView1.Rows.Count && pos < endPos;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
