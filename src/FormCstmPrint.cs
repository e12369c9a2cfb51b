/*
 * Lets the user pick a customer from the combo box and either print that customer's reading and
 * payment history through a preview dialog or write it to a CSV file. Both button handlers take
 * the id before the ':' in the combo text, load the customer info into ci and its rows into the
 * shared dtbl, ordered by 検針日. For printing, the click handler sets the row range in pos and
 * endPos before each pass. printDocument1_PrintPage then consumes rows from pos, 40 records per
 * page, until the rows or the range run out. BeginPrint and EndPrint change the page margins only
 * for the preview pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace csSuido
{
    public partial class FormCstmPrint : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rows of the selected customer, replaced on every print or CSV click; being static, it is
        /// shared by all instances of this form.
        /// </summary>
        static DataTable dtbl = null;
        string sqlStr="";
        /// <summary>
        /// Created fresh on each print click and disposed at the end of that click.
        /// </summary>
        SelectPrintPreviewDialog prtDlg=null;
        int fromPage;
        int toPage;
        /// <summary>
        /// Index of the next dtbl row to draw; it lives across PrintPage calls, so each page
        /// carries on where the previous one stopped.
        /// </summary>
        int pos;
        /// <summary>
        /// Exclusive upper row index; 10000 is used whenever no end page is given.
        /// </summary>
        int endPos;
        /// <summary>
        /// Records per page; both the page-range arithmetic in button1_Click and the page break in
        /// PrintPage depend on it.
        /// </summary>
        int line4page;
        /// <summary>
        /// Loaded by the button handlers; PrintPage reads it for the header block at the top of
        /// each page.
        /// </summary>
        MySub.cstminfo ci;
        string numNameFmt;
        string jzip;
        string addr12;
        string addr3;
        string[] oth4item = ConfOpt.oth4item;

        public FormCstmPrint()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The combo items come from ConfOpt.numCstms and are the strings that both button handlers
        /// later split at ':'.
        /// </summary>
        private void FormCstmPrint_Load(object sender, System.EventArgs e)
        {
            numNameFmt = ConfOpt.numNameFmt;
            comboBox1.Items.AddRange(ConfOpt.numCstms);
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form gets Enter before the focused control
        /// does.
        /// </summary>
        private void FormCstmPrint_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enterキー２度押しの対策　
            if (e.KeyCode == Keys.Enter && !e.Control)
            {
                // Shift+Enter moves backward; only tab stops are visited, with wrap-around, and
                // the buttons have TabStop off, so Enter never lands on them.
                this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
            }
        }

        /// <summary>
        /// Marks Enter as handled so the same key press does nothing further after KeyDown has
        /// moved the focus.
        /// </summary>
        private void FormCstmPrint_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enterキー2個押し対策
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
            }
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
            // 選択肢からの入力でない場合は リターンする
            if (this.comboBox1.SelectedIndex == -1) return;

            // Loads one customer's data, shows the preview, and prints the chosen page range when
            // the dialog reports OK.
            string cstmid;
            int list_index = 0;
            // An item such as "123:name" gives "123"; text without a ':' is used whole.
            cstmid = comboBox1.Text.Split(':')[0];
            list_index = Array.IndexOf(ConfOpt.cstmNums, cstmid);
            if (list_index == -1)
            {
                MessageBox.Show(cstmid + " は存在しません");
                return;
            }

            // Treats ConfOpt.cstmNums and the combo items as being in the same order, so the found
            // index reselects the matching item.
            comboBox1.SelectedIndex = list_index;
            ci = MySub.get_cstm_info(cstmid);
            // ここからはcstminfoが使える
            addr12 = ci.addr12;
            addr3 = ci.addr3;
            jzip = ci.jzip;

            // Rows come back in 検針日 order, which is the order they are printed and exported in.
            sqlStr = "select * from data where cstmid=" + cstmid + " order by 検針日";
            DbFunc.createAdapter(sqlStr);
            dtbl = new System.Data.DataTable();
            DbFunc.adpt.Fill(dtbl);

            // The range starts as everything, so the preview shows every row up to 10000.
            pos = 0;
            endPos = 10000;
            line4page = 40;	// 明細行は４０行

            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = 1000;
            prtDlg.Height = 700;
            prtDlg.PrintPreviewControl.Zoom = 1;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;
            // Rendering the preview runs PrintPage and moves pos forward, which is why pos is set
            // again below before the real print.
            prtDlg.ShowDialog();
            if (prtDlg.mOK)
            {
                fromPage = prtDlg.FromPage;
                toPage = prtDlg.ToPage;
                // 指定ページに対応する line 数を求める
                if (fromPage > 0)
                {
                    // With 40 records per page, FromPage 2 gives pos 40 and ToPage 3 gives endPos
                    // 120, so rows 40 to 119 print as two pages.
                    pos = line4page * (fromPage-1);
                }
                else
                {
                    pos = 0;
                }
                if (toPage > 0)
                {
                    endPos = line4page * (toPage);
                }
                else
                {
                    endPos = 10000;
                }
                // Print raises BeginPrint, then PrintPage once per page while HasMorePages is
                // true, then EndPrint.
                printDocument1.Print();
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Draws one page: a customer header and column titles, then up to line4page records as a
        /// ruled grid. It advances the pos field and sets HasMorePages only when a full page is
        /// done.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            //まずは 印刷用フォントを作る
            System.Drawing.Font fnt_pr9 = new System.Drawing.Font("ＭＳ ゴシック", 9);
            System.Drawing.Font fnt_pr10 = new System.Drawing.Font("ＭＳ ゴシック", 10);
            System.Drawing.Font fnt_pr11 = new System.Drawing.Font("ＭＳ ゴシック", 11);

            // Row pitch is 22 units; each cell's top rule sits 8 units above the text top, so text
            // has room inside the ruled box.
            float fnt_height = 22;
            float fnt_upps = 8;

            float col_l;
            float col_m;
            float col_n;
            float col_o;
            float col_p;
            float col_q;
            float col_r;
            float col_s;
            float col_t;
            float col_u;
            float col_v;
            float col_w;

            float line_x = 0;
            float ybtm = 0;
            float ytop = 0;

            col_l = 50;
            // Column left edges grow left to right: each one is the previous edge plus the
            // measured width of a sample value in the 10pt font, so a column fits its widest
            // expected text.
            col_m = e.Graphics.MeasureString("12/04/04", fnt_pr10).Width + col_l;
            col_n = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_m;
            col_o = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_n;
            col_p = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_o;
            col_q = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_p;
            col_r = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_q;
            col_s = e.Graphics.MeasureString(" 10/20", fnt_pr10).Width + col_r;
            col_t = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_s;
            col_u = e.Graphics.MeasureString(" 10/28", fnt_pr10).Width + col_t;
            col_v = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_u;
            col_w = e.Graphics.MeasureString("12345678", fnt_pr10).Width + col_v;
            // Right edge of the grid, used for the horizontal rules.
            float col_z = col_w;

            // Vertical step between the header lines.
            float apos = 15;

            // Records drawn on this page; it restarts at 0 for every PrintPage call.
            int lin = 0;
            while ((pos < dtbl.Rows.Count))
            {
                //そこまで印刷し終わったら抜ける
                if (pos >= endPos)
                {
                    break;
                }
                // 各ページの先頭に情報を表示
                if (lin % line4page == 0)
                {
                    // Only true at lin 0, because the loop leaves once lin reaches line4page.
                    string wstr;
                    // numNameFmt is given the customer id and name as its two arguments.
                    wstr = string.Format(numNameFmt, ci.cstmid, ci.name);
                    e.Graphics.DrawString(wstr, fnt_pr10, Brushes.Black, col_l, ytop + 5 + 2*apos);
                    wstr = ci.tel;
                    e.Graphics.DrawString(wstr, fnt_pr10, Brushes.Black, col_r, ytop + 5 + 2*apos);

                    wstr = jzip + " " + addr12 + addr3;
                    e.Graphics.DrawString(wstr, fnt_pr10, Brushes.Black, col_l, ytop + 5 + 3*apos);
                    // koza and rank are indexes into these tables; an index out of range throws
                    // and stops the page.
                    wstr = ConfOpt.banks[ci.koza].bank_name;
                    e.Graphics.DrawString(wstr, fnt_pr10, Brushes.Black, col_r, ytop + 5 + 3*apos);
                    wstr = CalcRate.rankname[ci.rank];
                    e.Graphics.DrawString(wstr, fnt_pr10, Brushes.Black, col_u, ytop + 5 + 3*apos);

                    wstr = ci.meterNo;
                    e.Graphics.DrawString(wstr, fnt_pr10, Brushes.Black, col_u, ytop + 5 + 2*apos);

                    // With ytop 0 the title row text starts at 80 and its box runs from 72 to 94;
                    // each record then adds 22.
                    line_x = ytop + 5 + 5 * apos;
                    ybtm = line_x - fnt_upps;
                    ytop = ybtm + fnt_height;

                    e.Graphics.DrawString("検針日", fnt_pr10, Brushes.Black, col_l, line_x);
                    e.Graphics.DrawString("　指針", fnt_pr10, Brushes.Black, col_m, line_x);
                    e.Graphics.DrawString("　水量", fnt_pr10, Brushes.Black, col_n, line_x);
                    e.Graphics.DrawString(" 水道料", fnt_pr10, Brushes.Black, col_o, line_x);
                    e.Graphics.DrawString("下水道料", fnt_pr10, Brushes.Black, col_p, line_x);
                    e.Graphics.DrawString("  合 計 ", fnt_pr10, Brushes.Black, col_q, line_x);
                    e.Graphics.DrawString("集金日", fnt_pr10, Brushes.Black, col_r, line_x);
                    e.Graphics.DrawString(" 集金額", fnt_pr10, Brushes.Black, col_s, line_x);
					e.Graphics.DrawString("振替日", fnt_pr10, Brushes.Black, col_t, line_x);
                    e.Graphics.DrawString(" 振替額", fnt_pr10, Brushes.Black, col_u, line_x);
                    e.Graphics.DrawString(" 差引残", fnt_pr10, Brushes.Black, col_v, line_x);

                    // Draws the title row's vertical rules and its top and bottom rules.
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ybtm, col_l, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_m, ybtm, col_m, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_n, ybtm, col_n, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_o, ybtm, col_o, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_p, ybtm, col_p, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_q, ybtm, col_q, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_r, ybtm, col_r, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_s, ybtm, col_s, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_t, ybtm, col_t, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_u, ybtm, col_u, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_v, ybtm, col_v, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_w, ybtm, col_w, ytop);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ybtm, col_z, ybtm);
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ytop, col_z, ytop);
                }
                // Moves down one row; ybtm and ytop frame the cell around the new text line.
                line_x += fnt_height;
                ybtm = line_x - fnt_upps;
                ytop = ybtm + fnt_height;

				// A meter change record takes two printed lines but still counts as one toward
				// line4page, so such a page runs longer than 40 lines.
				if(dtbl.Rows[pos]["chng"].ToString() == "chng")
				{
						// A value such as "2012/04/04 0:00:00" gives "12/04/04", the same text
						// used to size this column.
						e.Graphics.DrawString(dtbl.Rows[pos]["交換日"].ToString().Substring(2, 8).PadLeft(6), fnt_pr10, Brushes.Black, col_l, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["旧指針"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_m, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["旧消費量"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_n, line_x);

						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ybtm, col_l, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_m, ybtm, col_m, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_n, ybtm, col_n, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_o, ybtm, col_o, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_p, ybtm, col_p, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_q, ybtm, col_q, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_r, ybtm, col_r, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_s, ybtm, col_s, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_t, ybtm, col_t, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_u, ybtm, col_u, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_v, ybtm, col_v, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_w, ybtm, col_w, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_z, ybtm, col_z, ytop);
						e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ytop, col_z, ytop);

						// 改行して、新しい行に表示
						line_x += fnt_height;
						ybtm = line_x - fnt_upps;
						ytop = ybtm + fnt_height;

						// The second line holds only the label and the new meter reading; its
						// rules are drawn after the if/else, along with those of ordinary rows.
						e.Graphics.DrawString(" Ｍ交換", fnt_pr10, Brushes.Black, col_l, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["新指針"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_m, line_x);
					}
					else
					{
						// An ordinary record fills every column.
						e.Graphics.DrawString(dtbl.Rows[pos]["検針日"].ToString().Substring(2, 8).PadLeft(6), fnt_pr10, Brushes.Black, col_l, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["指針"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_m, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["消費量"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_n, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["料金"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_o, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["gesui"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_p, line_x);

						// Total of the two charges; an empty or non-numeric charge adds 0 and the
						// sum is still printed.
						int tmpsum = 0;
						int num = 0;
						// As in the CSV export, an empty or non-numeric charge counts as 0.
						int.TryParse(dtbl.Rows[pos]["料金"].ToString(), out num);
						tmpsum += num;
						int.TryParse(dtbl.Rows[pos]["gesui"].ToString(), out num);
						tmpsum += num;

						e.Graphics.DrawString(tmpsum.ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_q, line_x);

						// Empty dates are skipped because Substring would throw; "2012/10/20"
						// gives "10/20".
						if (dtbl.Rows[pos]["集金日"].ToString() != "")
						{
							e.Graphics.DrawString(dtbl.Rows[pos]["集金日"].ToString().Substring(5, 5).PadLeft(6), fnt_pr10, Brushes.Black, col_r, line_x);
						}

						e.Graphics.DrawString(dtbl.Rows[pos]["集金額"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_s, line_x);

						if (dtbl.Rows[pos]["振替日"].ToString() != "")
						{
							e.Graphics.DrawString(dtbl.Rows[pos]["振替日"].ToString().Substring(5, 5).PadLeft(6), fnt_pr10, Brushes.Black, col_t, line_x);
						}

						e.Graphics.DrawString(dtbl.Rows[pos]["振替額"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_u, line_x);
						e.Graphics.DrawString(dtbl.Rows[pos]["差引残"].ToString().PadLeft(8), fnt_pr10, Brushes.Black, col_v, line_x);
					}


					// Rules of the current row, drawn for both record kinds.
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ybtm, col_l, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_m, ybtm, col_m, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_n, ybtm, col_n, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_o, ybtm, col_o, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_p, ybtm, col_p, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_q, ybtm, col_q, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_r, ybtm, col_r, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_s, ybtm, col_s, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_t, ybtm, col_t, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_u, ybtm, col_u, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_v, ybtm, col_v, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_w, ybtm, col_w, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_z, ybtm, col_z, ytop);
					e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ytop, col_z, ytop);

                // pos is the field, so the next PrintPage call resumes from here.
                pos++;
                lin++;
                // ページの行数に達したら次のページへ
                if (lin >= line4page)
                {
                    // Extra bottom rule under the last row of a full page.
                    e.Graphics.DrawLine(new System.Drawing.Pen(System.Drawing.Color.Black), col_l, ytop, col_z, ytop);
                    line_x = 0;
                    // Another page only when rows are left inside the range.
                    e.HasMorePages = pos < dtbl.Rows.Count && pos < endPos;
                    break;
                }
            }
            // Fonts are created on every page and released here.
            fnt_pr9.Dispose();
            fnt_pr10.Dispose();
            fnt_pr11.Dispose();
        }

        /// <summary>
        /// Changes the margins only when the document is rendered into the preview.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc = (PrintDocument)sender;

                // Makes drawing coordinates start at the margin instead of the page corner.
                doc.OriginAtMargins = true;

                //マージン値は使うことで初めて生成され、生成された本体(コアなのかな?)とアドレスが異なるので
                //ふつうにcloneしたんじゃだめみたい。
                //プレビューの下限値を反映させた値をデフォルトマージン値に入れ込む。
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
                // Cloning gives the document its own Margins object, so adding the hard-margin
                // offsets leaves MainForm.mrgns unchanged.
                doc.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                doc.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        /// <summary>
        /// Puts back a fresh copy of the plain margins, so the real print that follows does not
        /// keep the hard-margin offsets added for the preview.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                PrintDocument doc = (PrintDocument)sender;
                //設定されてたマージン値をもとに戻す。
                doc.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
            }
        }

        /// <summary>
        /// Writes the selected customer's info and all of its rows to workdir/csv/&lt;id&gt;.csv,
        /// replacing any earlier file. Unlike printing, no page range applies here.
        /// </summary>
        private void buttonCSV_Click(object sender, System.EventArgs e)
        {
            if (this.comboBox1.SelectedIndex == -1)
                return;

            string cstmid;
            int list_index = 0;
            cstmid = comboBox1.Text.Split(':')[0];
            // The same lookup as in the print handler; an unknown id shows a message and writes
            // nothing.
            list_index = Array.IndexOf(ConfOpt.cstmNums, cstmid);
            if (list_index == -1)
            {
                MessageBox.Show(cstmid + " は存在しません");
                return;
            }

            comboBox1.SelectedIndex = list_index;
            ci = MySub.get_cstm_info(cstmid);
            // ここからはcstminfoが使える
            addr12 = ci.addr12;
            addr3 = ci.addr3;
            jzip = ci.jzip;

            sqlStr = "select * from data where cstmid=" + cstmid + " order by 検針日";
            DbFunc.createAdapter(sqlStr);
            dtbl = new System.Data.DataTable();
            DbFunc.adpt.Fill(dtbl);

            // CSVファイル(顧客番号.csv)
            StreamWriter sw = new StreamWriter(ConfOpt.workdir + @"/csv/" + cstmid + ".csv", false, Encoding.Default);

            // The first line holds the creation date; the customer fields follow as name,value
            // pairs.
            sw.WriteLine(DateTime.Today.ToShortDateString() + " 作成");

            sw.Write("顧客番号,"); sw.WriteLine(cstmid);
            sw.Write("氏名,"); sw.WriteLine(ci.name);
            sw.Write("電話番号,"); sw.WriteLine(ci.tel);
            sw.Write("郵便番号,"); sw.WriteLine(ci.jzip);
            sw.Write("住所,"); sw.WriteLine(ci.addr12 + ci.addr3);
            // Same bank and rank lookups as the printed header.
            sw.Write("銀行,"); sw.WriteLine(ConfOpt.banks[ci.koza].bank_name);
            sw.Write("料金種別,"); sw.WriteLine(CalcRate.rankname[ci.rank]);
            sw.Write("メータ番号,"); sw.WriteLine(ci.meterNo);

            // Column titles in the same order as the printed grid.
            sw.Write("検針日,");
            sw.Write("指針,");
            sw.Write("水量,");
            sw.Write("水道料,");
            sw.Write("下水道料,");
            sw.Write("合計,");
            sw.Write("集金日,");
            sw.Write("集金額,");
            sw.Write("振替日,");
            sw.Write("振替額,");
			sw.WriteLine("差引残,");

            // Meter change records are written like ordinary rows, from the 検針日 and 指針 columns.
            for(int l = 0; l < dtbl.Rows.Count; l++)
			{
				// Keeps the date part: "2012/04/04 0:00:00" gives "2012/04/04".
				sw.Write(dtbl.Rows[l]["検針日"].ToString().Substring(0, 10));sw.Write(",");
				sw.Write(dtbl.Rows[l]["指針"].ToString());sw.Write(",");
				sw.Write(dtbl.Rows[l]["消費量"].ToString());sw.Write(",");
				sw.Write(dtbl.Rows[l]["料金"].ToString());sw.Write(",");
				sw.Write(dtbl.Rows[l]["gesui"].ToString());sw.Write(",");
				// Same total rule as the printed page: non-numeric charges count as 0.
				int num = 0;
				int tmpsum = 0;
				int.TryParse(dtbl.Rows[l]["料金"].ToString(), out num);
				tmpsum += num;
				int.TryParse(dtbl.Rows[l]["gesui"].ToString(), out num);
				tmpsum += num;

				sw.Write(tmpsum);sw.Write(",");
				// An empty date leaves the field empty, but its separating comma is still written,
				// so later columns stay in place.
				if(dtbl.Rows[l]["集金日"].ToString() != "")
				{
					sw.Write(dtbl.Rows[l]["集金日"].ToString().Substring(0, 10));
				}
				sw.Write(",");
				sw.Write(dtbl.Rows[l]["集金額"].ToString());sw.Write(",");
				if(dtbl.Rows[l]["振替日"].ToString() != "")
				{
					sw.Write(dtbl.Rows[l]["振替日"].ToString().Substring(0, 10));
				}
				sw.Write(",");
				sw.Write(dtbl.Rows[l]["振替額"].ToString());sw.Write(",");
				sw.Write(dtbl.Rows[l]["差引残"].ToString());sw.Write(",");
		        sw.WriteLine(",");

			}
			// Closing flushes the buffered text to the file.
			sw.Close();
			// Shows the path that was written.
			MessageBox.Show(ConfOpt.workdir + "/csv/" + cstmid + ".csv \nを作成しました");
        }
    }
}
