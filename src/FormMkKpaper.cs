/*
 * Prints a grid of customers in a chosen ID range, with their latest reading date, previous water
 * and hot-spring readings and meter numbers, so that meters can be read and recorded by hand. Each
 * print button sets the layout fields (landscape, line4page, pos, endPos), then prncommon fills
 * the static dt and the preview dialog is shown. Drawing the preview moves pos forward, so after
 * the dialog is confirmed, pos and endPos are worked out again from the chosen pages before Print
 * runs. PrintPage draws rows from pos up to endPos. BeginPrint and EndPrint shift the margins only
 * for preview.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido {
    public partial class FormMkKpaper : Form {
        /// <summary>
        /// Rows filled by prncommon and read by PrintPage by column name, so the query's column
        /// names must match.
        /// </summary>
        public static DataTable dt;
        private SelectPrintPreviewDialog prtDlg;
        static bool landscape;
        int fromPage;
        int toPage;
        int pos;
        int endPos;
        /// <summary>
        /// Set to 26 for portrait and 15 for landscape; it is used both for page breaks in
        /// PrintPage and for turning page numbers into row positions.
        /// </summary>
        int line4page;   //1ページ内の行数
        string cstmidFmt;
        string[] tnknItem = ConfOpt.tnknItem;

        public FormMkKpaper() {
            InitializeComponent();
        }

        /// <summary>
        /// Shared by both range text boxes: Enter moves focus to the next control in tab order.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Marks the carriage return as handled so the text box does no more with the Enter key
        /// that KeyDown has already turned into a focus move.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                e.Handled = true;
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e) {
            if (e.PrintAction == PrintAction.PrintToPreview) {
                PrintDocument doc = (PrintDocument)sender;
                // The margins are cloned before the hard margins are added, so the shared
                // MainForm.mrgns object itself is never changed.
                doc.OriginAtMargins = true;
                //印刷と印刷プレビューのマージン設定をそれぞれ違うようにする方法
                //印刷プレビュー時に原点がプリンタの印刷可能な領域から
                //設定したマージンの位置に表示されるのを防止する
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                //プリンタの印刷できない部分を補正する
                doc.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                doc.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        /// <summary>
        /// Puts back a fresh clone after preview so a later real print starts from the plain
        /// margins without the hard-margin offset.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e) {
            //通常のマージン設定に戻す
            if (e.PrintAction == PrintAction.PrintToPreview) {
                ((PrintDocument)sender).DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }

        /// <summary>
        /// Draws one page per call; pos is a field, so the next call carries on from the next row
        /// while counter starts again at zero. Each column edge is the previous edge plus the width
        /// of a sample string in fnt, except the name column, which starts 7.7 units per
        /// customer-ID digit after pX. The right edge pXl is pXr plus nine 10-unit spaces.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e) {
            DateTime dtPrn = DateTime.Now;
            Font fnt8 = new Font("ＭＳ ゴシック", 8);
            Font fnt = new Font("ＭＳ ゴシック", 10);
            int lineH = 37;   //印字行間
            int lineY = 12;   //罫線の初めのポジション=lineFirstYPos
            const int marginX = 0;  //左余白
            int marginY = 0;  //上余白
            int currentY = 0;
            int pY1 = 0;
            int pY2 = 0;
            float pX;
            if (landscape) {
                pX = 110; //初めのpXの位置
                marginY = 40;
            } else {
                pX = 0;
                marginY = 10;
            }
            float pXa = pX;          //契約者番号の罫線
            float pXb = pXa + 7.7f * ConfOpt.cstm_keta;       //氏名の罫線
            float pXc;
            if (landscape) {
                pXc = e.Graphics.MeasureString("氏名のサンプル８９０１２３４５６７８９", fnt).Width + pXb;     //検針日の罫線
            } else {
                pXc = e.Graphics.MeasureString("氏名のサンプル８９０１２３", fnt).Width + pXb;     //検針日の罫線
            }
            float pXd = e.Graphics.MeasureString("012/12", fnt).Width + pXc;  //前水道指針の罫線
            float pXe = e.Graphics.MeasureString("12345678", fnt).Width + pXd; //水道指針の罫線
            float pXf = e.Graphics.MeasureString("1234567890", fnt).Width + pXe;     //前温泉指針の罫線
            float pXg = e.Graphics.MeasureString("12345678", fnt).Width + pXf; //温泉指針の罫線
            float pXh = e.Graphics.MeasureString("1234567890", fnt).Width + pXg;     //メーター番号の罫線
            float pXi = e.Graphics.MeasureString("12345678", fnt).Width + pXh; //余白の罫線
            float pXr, pXl;  //右側の位置
            float pXspace = 10f; //余白
            pXr = pXi + pXspace + marginX;                 //作成日の位置
            pXl = pXr + pXspace + pXspace + pXspace + pXspace + pXspace + pXspace + pXspace + pXspace + pXspace; //最右罫線
            int startY = lineY;
            int counter = 0;

            //上罫線の位置
            currentY = marginY + startY;
            //各行の位置
            pY1 = currentY + 20;
            // Portrait trace: marginY 10 gives currentY 22 and a header bottom pY1 of 42, then 17
            // for the top rule; the first row then sets currentY to 54 and draws its box from 42
            // to 79.
            currentY = currentY - 5;

            string cstmidFormatted;
            int fntH = 8;
            // If pos already reaches endPos, nothing is drawn and no more pages are asked for.
            while (pos < dt.Rows.Count) {
                if (pos >= endPos) {//印刷終了位置
                    break;
                }
                //ページの先頭で見出しを描く
                if (counter == 0) {
                    e.Graphics.DrawString(dtPrn.ToShortDateString() + " 作成", fnt, Brushes.Black, pXr, marginY - startY);
                    e.Graphics.DrawString("", fnt, Brushes.Black, pXc, currentY + fntH);
                    e.Graphics.DrawString("前水道指針", fnt8, Brushes.Black, pXd, currentY + fntH);
                    e.Graphics.DrawString("水道指針", fnt8, Brushes.Black, pXe + 10, currentY + fntH);
                    e.Graphics.DrawString("前温泉指針", fnt8, Brushes.Black, pXf, currentY + fntH);
                    e.Graphics.DrawString("温泉指針", fnt8, Brushes.Black, pXg + 10, currentY + fntH);
                    e.Graphics.DrawString("メータ番号（水道／温泉）", fnt8, Brushes.Black, pXh + 5, currentY + fntH);

                    //最上罫線
                    e.Graphics.DrawLine(new Pen(Color.Black), pX, currentY, pXl, currentY);
                    e.Graphics.DrawLine(new Pen(Color.Black), pX, currentY, pX, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXc, currentY, pXc, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXd, currentY, pXd, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXe, currentY, pXe, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXf, currentY, pXf, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXg, currentY, pXg, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXh, currentY, pXh, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pXl, currentY, pXl, pY1);
                    e.Graphics.DrawLine(new Pen(Color.Black), pX, pY1, pXl, pY1);
                }
                //A4縦では13行目の後に間隔をあける
                if ((!landscape) && (counter == 13)) {
                    // Adds two extra row heights of blank space and a rule across the top of the
                    // new block, so the fourteenth row starts below a gap.
                    currentY = currentY + lineH * 3;
                    e.Graphics.DrawLine(new Pen(Color.Black), pX, currentY - lineY, pXl, currentY - lineY);
                } else {
                    currentY = currentY + lineH;
                }
                pY1 = currentY - lineY;
                pY2 = pY1 + lineH;
                // The row number is pos + 1 across the whole result, so on a later page it keeps
                // counting from earlier pages rather than starting again at 1.
                e.Graphics.DrawString((pos + 1).ToString().PadLeft(4), fnt8, Brushes.Black, pX - 30, currentY);
                cstmidFormatted = String.Format(cstmidFmt, dt.Rows[pos][0]);
                e.Graphics.DrawString(cstmidFormatted, fnt, Brushes.Black, pX, currentY);

                string strTmp;
                // The cut lengths of 19 and 13 characters match the character counts of the sample
                // strings used to size the name column.
                strTmp = dt.Rows[pos]["name"].ToString();
                if (landscape) {
                    if (strTmp.Length > 19) {
                        e.Graphics.DrawString(strTmp.Substring(0, 19), fnt, Brushes.Black, pXb, currentY);
                    } else {
                        e.Graphics.DrawString(strTmp, fnt, Brushes.Black, pXb, currentY);
                    }
                } else {
                    if (strTmp.Length > 13) {
                        e.Graphics.DrawString(strTmp.Substring(0, 13), fnt, Brushes.Black, pXb, currentY);
                    } else {
                        e.Graphics.DrawString(strTmp, fnt, Brushes.Black, pXb, currentY);
                    }
                }
                // Takes the five characters from index 5 of the date's text, so that text must be
                // at least ten characters long. The columns at pXe and pXg are left blank to be
                // filled in by hand.
                e.Graphics.DrawString(dt.Rows[pos]["検針日"].ToString().Substring(5, 5), fnt, Brushes.Black, pXc + 5, currentY);
                e.Graphics.DrawString(dt.Rows[pos]["指針"].ToString().PadLeft(8), fnt, Brushes.Black, pXd, currentY);
                e.Graphics.DrawString(dt.Rows[pos]["指針温泉"].ToString().PadLeft(8), fnt, Brushes.Black, pXf, currentY);
                // Water and hot-spring meter numbers are offset 8 units up and down so both fit in
                // one cell.
                e.Graphics.DrawString(dt.Rows[pos]["meterNo"].ToString(), fnt, Brushes.Black, pXh + 10, currentY - 8);
                e.Graphics.DrawString(dt.Rows[pos]["meterNoOnsen"].ToString(), fnt, Brushes.Black, pXh + 10, currentY + 8);

                //罫線の描画
                e.Graphics.DrawLine(new Pen(Color.Black), pXa, pY1, pXa, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXb, pY1, pXb, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXc, pY1, pXc, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXd, pY1, pXd, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXe, pY1, pXe, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXf, pY1, pXf, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXg, pY1, pXg, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXh, pY1, pXh, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXl, pY1, pXl, pY2);
                e.Graphics.DrawLine(new Pen(Color.Black), pXa, pY2, pXl, pY2);

                pos++;
                counter++;
                // After the last row, or the last row of the chosen pages, this leaves the loop
                // without setting HasMorePages, which ends the job. No blank page is added even if
                // the last page is exactly full.
                if (pos == dt.Rows.Count || pos >= endPos) {
                    break;
                }
                // A full page redraws the bottom rule and asks for another page; returning here
                // keeps pos at the next unprinted row.
                if (counter >= line4page) {
                    e.Graphics.DrawLine(new Pen(Color.Black), pXa, pY2, pXl, pY2);
                    currentY = marginY;
                    e.HasMorePages = true;
                    return;
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// Both range boxes must be non-blank and parse as long values, or the user is told to
        /// enter a range and false is returned. The query keeps only rows with lastflag 1 whose
        /// cstmid lies between the two values inclusive. A From value greater than To matches
        /// nothing and ends in the no-data message. Returns true with pos at 0 when rows exist.
        /// </summary>
        private bool prncommon() {
            string cst1 = textBox1.Text;
            string cst2 = textBox2.Text;
            cst1 = cst1.Trim();
            cst2 = cst2.Trim();
            if (cst1 == "" || cst2 == "") {
                MessageBox.Show("顧客範囲を指定してください");
                return false;
            }
            long cstFrom, cstTo;
            if (!long.TryParse(cst1, out cstFrom) || !long.TryParse(cst2, out cstTo)) {
                MessageBox.Show("顧客範囲を指定してください");
                return false;
            }

            string qry = "select c.cstmid,c.name,c.meterNo,c.meterNoOnsen,d.検針日,d.指針,d.指針温泉 ";
            qry += " from data d ";
            // A left join keeps reading rows whose customer has no cstminfo row; their name and
            // meter fields come back as DBNull, which prints as empty text.
            qry += " left join cstminfo c on ( c.cstmid=d.cstmid) ";
            qry += " where d.lastflag=1 ";
            qry += " and ( d.cstmid between " + cstFrom + " and " + cstTo + ")";
            qry += " order by d.cstmid;";
            dt = new DataTable();
            DbFunc.createAdapter(qry);
            DbFunc.adpt.Fill(dt);
            if (dt.Rows.Count == 0) {
                MessageBox.Show("\n\n該当するデータがありませんでした\n\n");
                return false;
            }
            pos = 0;
            return true;
        }

        //タテの印刷
        private void buttonTate_Click(object sender, EventArgs e) {
            pos = 0;
            endPos = 10000;
            landscape = false;
            line4page = 26;
            // prncommon is run after the layout fields are set, and focus goes back to the first
            // range box whether or not it succeeds.
            bool ok = prncommon();
            textBox1.Focus();
            if (!ok) {
                return;
            }

            //プレビューのサイズ指定 
            int wd = 1000;
            double dbl = 1.0; //100%の表示に

            //プリンターの選択
            prtDlg = new SelectPrintPreviewDialog();

            prtDlg.Document = printDocument1;
            prtDlg.Width = wd;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = dbl;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;

            prtDlg.ShowDialog();

            // Preview has already moved pos, so it is set again here. Portrait pages 2 to 3 give
            // pos 26 and endPos 78, so rows 27 to 78 are printed; a page value of 0 or less means
            // no limit on that side.
            if (prtDlg.mOK) {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0) {
                    pos = line4page * (fromPage - 1);
                } else {
                    pos = 0;
                }
                if (toPage > 0) {
                    endPos = line4page * toPage;
                } else {
                    endPos = 10000;
                }
                printDocument1.Print();
            }

            prtDlg.Dispose();
        }

        //ヨコの印刷
        private void buttonYoko_Click(object sender, EventArgs e) {
            pos = 0;
            endPos = 10000;
            landscape = true;
            // Landscape fits 15 rows per page, so pages 2 to 3 give pos 15 and endPos 45 below;
            // the preview is zoomed to 0.75 instead of 1.0.
            line4page = 15;
            bool ok = prncommon();
            textBox1.Focus();
            if (!ok) {
                return;
            }

            //プレビューのサイズ指定 
            int wd = 1000;
            double dbl = 0.75;

            //プリンターの選択
            prtDlg = new SelectPrintPreviewDialog();

            prtDlg.Document = printDocument1;
            prtDlg.Width = wd;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = dbl;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = true;

            prtDlg.ShowDialog();

            if (prtDlg.mOK) {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                if (fromPage > 0) {
                    pos = line4page * (fromPage - 1);
                } else {
                    pos = 0;
                }
                if (toPage > 0) {
                    endPos = line4page * toPage;
                } else {
                    endPos = 10000;
                }
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        private void FormMkKpaper_Load(object sender, EventArgs e) {
            // PrintPage passes this format to String.Format for every customer ID, so it has to be
            // set before any print.
            cstmidFmt = ConfOpt.cstmidFmt;
        }
    }
}
