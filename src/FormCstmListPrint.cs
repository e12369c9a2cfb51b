/*
 * Reads every customer with a positive number into a list of six display strings each, then prints
 * the list through a preview dialog, line4page customers per page and two text lines per customer.
 * btnPrint_Click first sets startPos and endPos to the whole list for the preview, then to the
 * rows of the chosen page range. BeginPrint copies startPos into pos, and PrintPage draws from pos
 * onward until endPos.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 顧客リストの印刷（A4 縦、1 人 2 行、1 ページ line4page 人）
    //##########################################################################################

    public partial class FormCstmListPrint : Form
    {
        private SelectPrintPreviewDialog prtDlg;
        private List<string[]> rows;
        private int startPos;
        private int pos;
        private int endPos;
        /// <summary>
        /// Customers per page; used both for drawing and for turning dialog page numbers into row
        /// positions.
        /// </summary>
        private const int line4page = 25;   //1ページ内の行数

        public FormCstmListPrint()
        {
            InitializeComponent();
        }

        // 「印刷」ボタン
        private void btnPrint_Click(object sender, EventArgs e)
        {
            rows = new List<string[]>();
            DbFunc.cmd.CommandText = "select cstmid,name,tel,jzip,addr12,addr3,meterNo,meterNoOnsen,rank,rank2,rankOnsen from cstminfo where cstmid>0 order by cstmid";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // The six strings must follow the order of heads in PrintPage. Each rank value is
                // cast to int and used as an index into its rate class's rankname.
                rows.Add(new string[] {
                    String.Format(ConfOpt.cstmidFmt, DbFunc.reader["cstmid"]),
                    DbFunc.reader["name"].ToString(),
                    DbFunc.reader["tel"].ToString(),
                    ("〒" + DbFunc.reader["jzip"] + " " + DbFunc.reader["addr12"] + DbFunc.reader["addr3"]),
                    DbFunc.reader["meterNo"] + " / " + DbFunc.reader["meterNoOnsen"],
                    CalcRate.rankname[(int)DbFunc.reader["rank"]] + " / " + CalcRate2.rankname[(int)DbFunc.reader["rank2"]]
                        + " / " + CalcRateOnsen.rankname[(int)DbFunc.reader["rankOnsen"]] });
            }
            DbFunc.reader.Close();
            if (rows.Count == 0)
            {
                MessageBox.Show("顧客が登録されていません");
                return;
            }
            startPos = 0;
            endPos = rows.Count;

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1.0;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;
            prtDlg.ShowDialog();
            if (prtDlg.mOK)
            {
                // ページ範囲を行の範囲に直す
                startPos = prtDlg.FromPage > 0 ? line4page * (prtDlg.FromPage - 1) : 0;
                endPos = prtDlg.ToPage > 0 ? Math.Min(line4page * prtDlg.ToPage, rows.Count) : rows.Count;
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here lets the preview and the real print each start from startPos, since
            // both run the document from its beginning.
            pos = startPos;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fnt = new Font("ＭＳ ゴシック", 9);
            // 1 行目: 番号, 氏名, 電話番号, メーター番号　2 行目: 住所, 料金種別
            float[] colX = { 0, 60, 260, 60, 400, 520 };
            // colY 17 moves 住所 and 料金種別 to the second text line of each entry, and colX 60 places
            // 住所 under 氏名.
            int[] colY = { 0, 0, 0, 17, 0, 17 };
            string[] heads = { "番号", "氏名", "電話番号", "住所", "メーター番号（水道/温泉）", "料金種別（水道/下水道/温泉）" };
            int lineH = 40;
            float y = 30;
            e.Graphics.DrawString(DateTime.Now.ToShortDateString() + " 作成　顧客リスト", fnt, Brushes.Black, 0, 0);
            for (int c = 0; c < heads.Length; c++) e.Graphics.DrawString(heads[c], fnt, Brushes.Black, colX[c], y + colY[c]);
            e.Graphics.DrawLine(Pens.Black, 0, y + lineH - 6, 800, y + lineH - 6);
            // Draws at most line4page customers and stops early at endPos; pos is left at the
            // first undrawn row for the next page.
            for (int n = 0; n < line4page && pos < endPos; n++, pos++)
            {
                y += lineH;
                for (int c = 0; c < heads.Length; c++) e.Graphics.DrawString(rows[pos][c], fnt, Brushes.Black, colX[c], y + colY[c]);
                e.Graphics.DrawLine(Pens.Black, 0, y + lineH - 6, 800, y + lineH - 6);
            }
            e.HasMorePages = pos < endPos;
        }

        // 「閉じる」ボタン
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
