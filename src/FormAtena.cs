/*
 * Prints address labels for a range of customer IDs, twelve to an A4 page in two columns of six.
 * The print button loads the matching cstminfo rows into rows and shows a preview dialog. It then
 * turns the chosen page range into label indexes startPos to endPos. BeginPrint resets pos to
 * startPos. Each PrintPage call draws up to twelve labels, advancing pos, and asks for another
 * page until pos reaches endPos.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客の宛名シールの印刷（A4 縦、2 列 × 6 段 = 12 枚）
    //##########################################################################################

    public partial class FormAtena : Form
    {
        private SelectPrintPreviewDialog prtDlg;
        private List<string[]> rows;
        /// <summary>
        /// Labels from startPos up to, but not including, endPos are printed. pos is the next label
        /// to draw and carries over between PrintPage calls.
        /// </summary>
        private int startPos;
        private int pos;
        private int endPos;
        private const int cols = 2;
        private const int lines = 6;
        private const int label4page = cols * lines;   //1ページ内の枚数

        public FormAtena()
        {
            InitializeComponent();
        }

        // 「印刷」ボタン
        private void btnPrint_Click(object sender, EventArgs e)
        {
            long cstFrom, cstTo;
            if (!long.TryParse(textBox1.Text.Trim(), out cstFrom) || !long.TryParse(textBox2.Text.Trim(), out cstTo))
            {
                MessageBox.Show("顧客範囲を指定してください");
                textBox1.Focus();
                return;
            }
            rows = new List<string[]>();
            // cstmid>0 leaves out IDs of zero or below, even when the range includes them.
            DbFunc.cmd.CommandText = "select jzip,addr12,addr3,name from cstminfo where cstmid>0 and cstmid between ? and ? order by cstmid";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", cstFrom);
            DbFunc.cmd.Parameters.AddWithValue("?", cstTo);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            while (DbFunc.reader.Read())
            {
                string zip = DbFunc.reader["jzip"].ToString();
                // A seven-digit postal code gets a hyphen after its third digit, so 1234567 prints
                // as 123-4567. Other lengths print as stored.
                if (zip.Length == 7) zip = zip.Insert(3, "-");
                rows.Add(new string[] { "〒" + zip, DbFunc.reader["addr12"].ToString(), DbFunc.reader["addr3"].ToString(),
                                        DbFunc.reader["name"] + " 様" });
            }
            DbFunc.reader.Close();
            if (rows.Count == 0)
            {
                MessageBox.Show("\n\n該当するデータがありませんでした\n\n");
                return;
            }
            // The default range covers every label until the dialog's page range replaces it.
            startPos = 0;
            endPos = rows.Count;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = 800;
            prtDlg.Height = 900;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;
            prtDlg.ShowDialog();
            if (prtDlg.mOK)
            {
                // ページ範囲をシールの範囲に直す
                startPos = prtDlg.FromPage > 0 ? label4page * (prtDlg.FromPage - 1) : 0;
                // For example, pages 2 to 3 with 30 labels give startPos 12 and endPos min(36, 30)
                // = 30. A page number of 0 leaves that end of the range open.
                endPos = prtDlg.ToPage > 0 ? Math.Min(label4page * prtDlg.ToPage, rows.Count) : rows.Count;
                // Print raises BeginPrint again, so pos restarts from the new startPos.
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            pos = startPos;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fnt = new Font("ＭＳ ゴシック", 10);
            Font fntName = new Font("ＭＳ ゴシック", 14);
            Rectangle page = e.PageBounds;
            // The page is split into equal cells. Each label is drawn 25 units right of and 30
            // down from its cell's corner.
            int w = page.Width / cols;
            int h = page.Height / lines;
            // n is the slot on the current page: n%cols picks the column and n/cols the row. For
            // example, n=5 lands in column 1, row 2.
            for (int n = 0; n < label4page && pos < endPos; n++, pos++)
            {
                int x = (n % cols) * w + 25;
                int y = (n / cols) * h + 30;
                e.Graphics.DrawString(rows[pos][0], fnt, Brushes.Black, x, y);
                e.Graphics.DrawString(rows[pos][1], fnt, Brushes.Black, x, y + 25);
                e.Graphics.DrawString(rows[pos][2], fnt, Brushes.Black, x + 20, y + 45);
                e.Graphics.DrawString(rows[pos][3], fntName, Brushes.Black, x + 40, y + 90);
            }
            // Another page is requested only while labels remain before endPos.
            e.HasMorePages = pos < endPos;
        }

        // textBox上でReturnキー入力時にフォーカスを次のコントロールに移動
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
