/*
 * Lists each customer whose latest record has a non-zero 差引残, with a count and total, and prints
 * the list in pages of 40 rows. Load fills dt and the grid once and works out total. The print
 * button opens the preview dialog and turns its page choice into a row window from pos up to
 * endPos. PrintPage walks that window and advances pos from page to page. The preview and the real
 * print both use up rows, so pos is reset before each run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 最新の差引残が 0 でない顧客の一覧と合計
    //##########################################################################################

    public partial class FormZanList : Form
    {
        /// <summary>
        /// Rows from the query in Load, with columns cstmid, name and 差引残; PrintPage reads them
        /// again, so Load must have run before printing.
        /// </summary>
        private DataTable dt;
        private SelectPrintPreviewDialog prtDlg;
        /// <summary>
        /// pos is the next row index to draw and endPos the row index where drawing stops;
        /// btnPrint_Click sets both, and PrintPage moves pos forward.
        /// </summary>
        private int pos;
        private int endPos;
        private int total;
        private const int line4page = 40;   // 1ページの行数

        public FormZanList()
        {
            InitializeComponent();
        }

        private void FormZanList_Load(object sender, EventArgs e)
        {
            // Picks only each customer's latest row (lastflag=1), customer numbers above 0 and
            // non-zero balances, in customer-number order; the Fill below reads DbFunc.adpt after
            // this call.
            DbFunc.createAdapter("select c.cstmid,c.name,d.差引残 from data d, cstminfo c "
                + " where d.lastflag=1 and c.cstmid=d.cstmid and c.cstmid>0 and d.差引残<>0 order by d.cstmid");
            dt = new DataTable();
            DbFunc.adpt.Fill(dt);
            total = 0;
            foreach (DataRow r in dt.Rows)
            {
                // The balance goes through its text form, so a value that is not an integer
                // string, or one outside the int range, makes int.Parse throw.
                int zan = int.Parse(r["差引残"].ToString());
                total += zan;
                // The grid gets formatted text, while dt keeps the raw values that PrintPage
                // formats itself.
                dataGridView1.Rows.Add(String.Format(ConfOpt.cstmidFmt, r["cstmid"]), r["name"], String.Format("{0:N0}", zan));
            }
            // This text also becomes the footer under the printed list.
            labelTotal.Text = String.Format("{0} 件　合計 {1:N0} 円", dt.Rows.Count, total);
            dataGridView1.AutoResizeColumns();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            pos = 0;
            // For the preview no range is chosen, so 10000 serves as the row bound and pos starts
            // at row 0.
            endPos = 10000;
            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = 800;
            prtDlg.Height = 900;
            prtDlg.PrintPreviewControl.Zoom = 0.75;
            // AutoClose makes the dialog close itself once pages are chosen, and the print then
            // runs here.
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;
            prtDlg.ShowDialog();
            if (prtDlg.mOK)
            {
                // A page maps to 40 rows; FromPage 2 and ToPage 3 give pos 40 and endPos 120, so
                // rows 40 to 119 print. A value of 0 means all pages.
                pos = prtDlg.FromPage > 0 ? line4page * (prtDlg.FromPage - 1) : 0;
                endPos = prtDlg.ToPage > 0 ? line4page * prtDlg.ToPage : 10000;
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font fnt = new Font("ＭＳ ゴシック", 10);
            // Row text starts two line heights below the title, and each row moves down 22 units.
            float y = 20, h = 22;
            e.Graphics.DrawString("残高リスト　" + DateTime.Today.ToShortDateString() + " 作成", fnt, Brushes.Black, 40, y);
            y += h * 2;
            // Stops after 40 rows, at the last row of dt, or at endPos, whichever comes first.
            for (int k = 0; k < line4page && pos < dt.Rows.Count && pos < endPos; k++, pos++)
            {
                e.Graphics.DrawString(String.Format(ConfOpt.cstmidFmt, dt.Rows[pos]["cstmid"]), fnt, Brushes.Black, 40, y);
                e.Graphics.DrawString(dt.Rows[pos]["name"].ToString(), fnt, Brushes.Black, 140, y);
                e.Graphics.DrawString(String.Format("{0,12:N0}", dt.Rows[pos]["差引残"]), fnt, Brushes.Black, 440, y);
                y += h;
            }
            // With 85 rows and no range, pages hold rows 0–39, 40–79 and 80–84, and only the third
            // page gets the footer. If endPos cuts the list short, this test fails there, so the
            // footer lands on the last printed page and still shows the total of every row.
            if (pos < dt.Rows.Count && pos < endPos)
            {
                e.HasMorePages = true;
                return;
            }
            // Rule from x 40 to 560 just under the last row, with the total text 5 units below it.
            e.Graphics.DrawLine(Pens.Black, 40, y, 560, y);
            e.Graphics.DrawString(labelTotal.Text, fnt, Brushes.Black, 140, y + 5);
        }
    }
}
