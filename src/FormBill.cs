/*
 * Loads the latest reading row of each customer (lastflag=1) joined with customer details, keeps
 * the customers whose number lies in the range typed into the two text boxes, and lays out one
 * bill or receipt per customer through a preview dialog. btnPrint_Click fills dt and sets pos,
 * endPos and perCstm. printDocument1_PrintPage reads these fields to pick the row and to decide
 * whether the page is the copy, then advances pos itself. After a confirmed print, the latest rows
 * of the printed customers get an issued flag, chosen by the receipt radio button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace csSuido
{
    //##########################################################################################
    // 請求書・領収書を顧客ごとに 1 枚ずつ印刷するクラス（最新の検針データ lastflag=1 から）
    //##########################################################################################

    public partial class FormBill : Form
    {
        /// <summary>
        /// Result of the join, already cut to the customer range; row i feeds pages i*perCstm up to
        /// i*perCstm+perCstm-1.
        /// </summary>
        private DataTable dt;
        private SelectPrintPreviewDialog prtDlg;
        private int pos;        // 印刷するページ（0 から）
        private int endPos;     // 印刷を終えるページ
        private int perCstm;    // 1 顧客のページ数（控えを付けると 2）

        public FormBill()
        {
            InitializeComponent();
        }

        // Enter で次のコントロールへ
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The carriage return is marked handled so the text box does not process it further
            // once KeyDown has moved focus.
            if (e.KeyChar == '\r') e.Handled = true;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            long cstFrom, cstTo;
            // Both ends must parse as whole numbers; an empty or non-numeric box stops here before
            // any database access.
            if (!long.TryParse(textBox1.Text.Trim(), out cstFrom) || !long.TryParse(textBox2.Text.Trim(), out cstTo))
            {
                MessageBox.Show("顧客範囲を指定してください");
                return;
            }
            DbFunc.createAdapter("select c.name,c.jzip,c.addr12,c.addr3,c.koza,d.* from data d, cstminfo c "
                + " where d.lastflag=1 and c.cstmid=d.cstmid and c.cstmid>0 order by d.cstmid");
            dt = new DataTable();
            DbFunc.adpt.Fill(dt);
            // 範囲外の顧客を除く
            foreach (DataRow r in dt.Select("cstmid < " + cstFrom + " or cstmid > " + cstTo)) dt.Rows.Remove(r);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("\n\n該当するデータがありませんでした\n\n");
                return;
            }
            // With the copy option on, each customer takes two pages: the original first, then the
            // copy.
            perCstm = ConfOpt.hikae == 1 ? 2 : 1;

            // The preview renders from page 0 with no limit other than the row count, so pos must
            // start at 0 here; the dialog's page range is applied only afterwards, for the real
            // print.
            pos = 0;
            endPos = 10000;
            prtDlg = new SelectPrintPreviewDialog();
            prtDlg.Document = printDocument1;
            prtDlg.Width = 800;
            prtDlg.Height = 900;
            prtDlg.PrintPreviewControl.Zoom = 0.75;
            prtDlg.AutoClose = true;
            printDocument1.DefaultPageSettings.Landscape = false;
            prtDlg.ShowDialog();
            if (prtDlg.mOK)
            {
                // Dialog pages are 1-based and pos is 0-based; endPos is exclusive, so ToPage 5
                // stops after pos 4. Example with copies on: FromPage 3 gives pos 2, which is the
                // original of row 1, so first is 1.
                pos = prtDlg.FromPage > 0 ? prtDlg.FromPage - 1 : 0;
                endPos = prtDlg.ToPage > 0 ? prtDlg.ToPage : 10000;
                int first = pos / perCstm;
                printDocument1.Print();
                // 印刷した顧客の最新行に発行済の印を付ける
                string col = rbRyosyu.Checked ? "領収発行済" : "請求発行済";
                // Marks each customer with at least one page in the printed range. Example:
                // perCstm 2 and endPos 5 give i*2<5 for rows 0 to 2, because page 5 is the
                // original of row 2.
                for (int i = first; i < dt.Rows.Count && i * perCstm < endPos; i++)
                {
                    // The parameters are cleared before and after each update because DbFunc.cmd
                    // is shared with other queries.
                    DbFunc.cmd.Parameters.Clear();
                    DbFunc.cmd.CommandText = "update data set " + col + "=1 where lastflag=1 and cstmid=?";
                    DbFunc.cmd.Parameters.AddWithValue("?", dt.Rows[i]["cstmid"]);
                    DbFunc.cmd.ExecuteNonQuery();
                    DbFunc.cmd.Parameters.Clear();
                }
            }
            prtDlg.Dispose();
        }

        /// <summary>
        /// Returns 0 when the value is DBNull, empty or not an integer, so missing amounts count as
        /// zero and are skipped by the != 0 checks.
        /// </summary>
        private static int num(DataRow r, string col)
        {
            int n = 0;
            int.TryParse(r[col].ToString(), out n);
            return n;
        }

        /// <summary>
        /// Keeps the first 10 characters of the value's text, which drops any time part after the
        /// date; shorter text comes back unchanged.
        /// </summary>
        private static string date10(object d)
        {
            string s = d.ToString();
            return s.Length >= 10 ? s.Substring(0, 10) : s;
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // pos selects both the row and the page kind: with perCstm 2, pos 3 is row 1 and,
            // being odd, its copy. With perCstm 1, no page is a copy.
            DataRow r = dt.Rows[pos / perCstm];
            bool hikae = pos % perCstm == 1;
            Graphics g = e.Graphics;
            Font fntT = new Font("ＭＳ ゴシック", 18, FontStyle.Bold);
            Font fntL = new Font("ＭＳ ゴシック", 14);
            Font fnt = new Font("ＭＳ ゴシック", 11);
            float x = 40, x2 = 300, y = 30, h = 22;
            bool ryosyu = rbRyosyu.Checked;

            g.DrawString((ryosyu ? "領　収　書" : "請　求　書") + (hikae ? "（控）" : ""), fntT, Brushes.Black, x + 200, y);
            y += 50;
            g.DrawString("No. " + String.Format(ConfOpt.cstmidFmt, r["cstmid"]), fnt, Brushes.Black, x, y);
            y += h;
            g.DrawString("〒" + r["jzip"] + "  " + r["addr12"] + " " + r["addr3"], fnt, Brushes.Black, x, y);
            y += h + 5;
            g.DrawString(r["name"] + "　様", fntL, Brushes.Black, x, y);
            y += 40;

            // 指針と使用量
            g.DrawString("検針日 " + date10(r["検針日"]) + "（前回 " + r["前検針日"] + "）", fnt, Brushes.Black, x, y);
            y += h;
            // The previous usage is appended only when pre_syohi_prn is 1.
            string pre = ConfOpt.pre_syohi_prn == 1 ? "  前回使用量 " + r["preSyohi"] : "";
            g.DrawString("水道  前回指針 " + r["前指針"] + "  今回指針 " + r["指針"] + "  使用量 " + r["消費量"] + pre, fnt, Brushes.Black, x, y);
            y += h;
            // The hot-spring line appears only when its usage or its base charge is non-zero.
            if (num(r, "消費量温泉") != 0 || num(r, "基本料金温泉") != 0)
            {
                pre = ConfOpt.pre_syohi_prn == 1 ? "  前回使用量 " + r["preSyohiOnsen"] : "";
                g.DrawString("温泉  前回指針 " + r["前指針温泉"] + "  今回指針 " + r["指針温泉"] + "  使用量 " + r["消費量温泉"] + pre, fnt, Brushes.Black, x, y);
                y += h;
            }
            y += 10;

            // 料金の内訳（0 円の項目は省く）と今月分の合計
            string[] items = { "基本料金", "超過料金", "量水器", "基本料金温泉", "超過料金温泉", "量水器温泉", "共益費", "排水施設" };
            // Parallel to items: names[i] is the printed label for column items[i].
            string[] names = { "水道 基本料金", "水道 超過料金", "水道 量水器", "温泉 基本料金", "温泉 超過料金", "温泉 量水器", "共益費", "排水施設利用料" };
            // sum adds every item, zero ones included, and those are then left out of the listing;
            // it becomes the 今月分合計 line.
            int sum = 0;
            for (int i = 0; i < items.Length; i++)
            {
                int n = num(r, items[i]);
                sum += n;
                if (n == 0) continue;
                g.DrawString(names[i], fnt, Brushes.Black, x, y);
                g.DrawString(String.Format("{0,10:N0} 円", n), fnt, Brushes.Black, x2, y);
                y += h;
            }
            // The sewer charge is printed when it is non-zero or when print_other is 1, but it is
            // not added to sum.
            if (num(r, "gesui") != 0 || ConfOpt.print_other == 1)
            {
                g.DrawString("下水道料金", fnt, Brushes.Black, x, y);
                g.DrawString(String.Format("{0,10:N0} 円", num(r, "gesui")), fnt, Brushes.Black, x2, y);
                y += h;
            }
            g.DrawLine(Pens.Black, x, y, x2 + 150, y);
            y += 5;
            string[] lines = { "今月分合計", "前月残" };
            // 前月残 is printed as stored; 差引残 and nyukin_plan below are also read from the row, not
            // computed here.
            int[] vals = { sum, num(r, "前月残") };
            for (int i = 0; i < 2; i++)
            {
                g.DrawString(lines[i], fnt, Brushes.Black, x, y);
                g.DrawString(String.Format("{0,10:N0} 円", vals[i]), fnt, Brushes.Black, x2, y);
                y += h;
            }
            // 入金
            if (num(r, "振替額") != 0)
            {
                g.DrawString("振替額（" + date10(r["振替日"]) + "）", fnt, Brushes.Black, x, y);
                g.DrawString(String.Format("{0,10:N0} 円", num(r, "振替額")), fnt, Brushes.Black, x2, y);
                y += h;
            }
            if (num(r, "集金額") != 0)
            {
                g.DrawString("集金額（" + date10(r["集金日"]) + "）", fnt, Brushes.Black, x, y);
                g.DrawString(String.Format("{0,10:N0} 円", num(r, "集金額")), fnt, Brushes.Black, x2, y);
                y += h;
            }
            g.DrawString("差引残", fnt, Brushes.Black, x, y);
            g.DrawString(String.Format("{0,10:N0} 円", num(r, "差引残")), fnt, Brushes.Black, x2, y);
            y += h + 5;
            g.DrawString(ryosyu ? "入金予定額" : "ご請求額（入金予定額）", fntL, Brushes.Black, x, y);
            g.DrawString(String.Format("{0,10:N0} 円", num(r, "nyukin_plan")), fntL, Brushes.Black, x2 - 40, y);
            y += 40;

            // 口座振替の客には振替先と振替日
            int koza = num(r, "koza");
            // koza indexes ConfOpt.banks directly; 0 or a non-numeric value means no bank line is
            // printed.
            if (koza > 0)
            {
                g.DrawString("お振替先 " + ConfOpt.banks[koza].bank_name + "　振替日 " + date10(ConfOpt.banks[koza].trnsDate), fnt, Brushes.Black, x, y);
                y += h;
            }
            // 前回の振替済の連絡（bill_trns_omit=1 なら省略）
            if (ConfOpt.bill_trns_omit == 0 && num(r, "振替済額") != 0)
            {
                g.DrawString(String.Format("前回 {0} に {1:N0} 円を振替いたしました", r["振替済日"], num(r, "振替済額")), fnt, Brushes.Black, x, y);
                y += h;
            }
            if (ryosyu)
            {
                g.DrawString("上記の通り領収いたしました", fnt, Brushes.Black, x, y);
            }

            // 店の項目
            y = e.MarginBounds.Bottom - 5 * h;
            // The five yago lines, indices 1 to 5, start five line heights above the bottom margin
            // so they end at it, however tall the body is.
            for (int i = 1; i <= 5; i++)
            {
                g.DrawString(ConfOpt.yago[i], fnt, Brushes.Black, x + 250, y);
                y += h;
            }

            // Advancing pos lets the next PrintPage call take the next page. Printing stops at
            // endPos or after the last customer's last page, so 3 customers with copies give 6
            // pages.
            pos++;
            e.HasMorePages = pos < endPos && pos < dt.Rows.Count * perCstm;
        }
    }
}
