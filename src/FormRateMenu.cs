/*
 * Shows the rate types as a read-only grid and lets the user add, edit, delete, export and print
 * them. Each grid row index is used as the rank number: new ranks take the current row count, and
 * deletes always remove the last rank. Every change goes through the shared DbFunc command, then
 * updateRankList re-reads the table into dtbl. CSV export and printing turn one rank into a lookup
 * table of CalcRate.calcRate results, with 0.1 or 1.0 steps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// Window for managing rate types. Its handlers share dtbl, rnknum and by10, so each print or
    /// export handler sets rnknum (and by10) before starting output.
    /// </summary>
    public class FormRateMenu : Form
    {
        /// <summary>
        /// Snapshot of the rate-type list as it was last loaded. Row counts and row indexes taken
        /// from it stand for rank numbers.
        /// </summary>
        private DataTable dtbl;
        private string sqlStr;
        private int by10;
        /// <summary>
        /// Rank chosen from the grid's current row. The print-page handler reads it to pick the
        /// rank it draws.
        /// </summary>
        private int rnknum;
        /// <summary>
        /// Static because mkCSV is static; it holds the path of the last file mkCSV tried to write,
        /// so the message boxes can show it even when writing failed.
        /// </summary>
        private static string csvFile;
        private IContainer components;
        private Button bntClose;
        private Button btnNew;
        private Button btnMod;
        private Button btnRm;
        private Button btnCSV1;
        private Button btnCSV2;
        private Button btnPrint1;
        private Button btnPrint2;
        private DataGridView dataGridView1;
        private Label label2;
        private PrintDocument printDocument1;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private PrintPreviewDialog printPreviewDialog1;
        private Button buttonDelAll;

        public FormRateMenu()
        {
            InitializeComponent();
        }

        private void bntClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormRateMenu_Load(object sender, EventArgs e)
        {
            updateRankList();
        }

        /// <summary>
        /// Reloads the rate types and restyles the grid. It must run again after any insert or
        /// delete so that dtbl.Rows.Count matches the rank numbers in the database.
        /// </summary>
        private void updateRankList()
        {
            // Joins the two lookup tables to show their values instead of ids. ORDER BY rank keeps
            // row index in line with rank, which the delete and edit handlers rely on.
            sqlStr = "SELECT r.rank AS [No], r.料金種別 ,t.round10 AS 十円単位, s.round2 AS 四捨五入, r.基本料金 , r.改定年月日,r.量水器  FROM Mryokinsyubetu AS r, Munit AS t, Mround AS s  WHERE r.十円単位=t.id and r.四捨五入=s.id ORDER BY rank ";
            DbFunc.createAdapter(sqlStr);
            dtbl = new DataTable();
            DbFunc.adpt.Fill(dtbl);
            dataGridView1.DataSource = dtbl;
            // Column 4 is the base charge, shown with two decimals.
            dataGridView1.Columns[4].DefaultCellStyle.Format = "F2";

            // Widths for the seven selected columns. The 9pt and 14pt font settings get their own
            // sets; any other size keeps the defaults.
            var width = new int[] { 40, 200, 100, 100, 100, 120, 100 };
            if (ConfOpt.fontSize == 9f) width = new int[] { 30, 110, 70, 70, 70, 90, 70 };
            if (ConfOpt.fontSize == 14f) width = new int[] { 46, 210, 117, 117, 117, 130, 117 };

            for (int i = 0; i < 7; i++)
            {
                dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;

                dataGridView1.Columns[i].Width = width[i];

                dataGridView1.Columns[i].ReadOnly = true;
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dataGridView1.MultiSelect = false;
            dataGridView1.AllowUserToAddRows = false;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // With 100 rows the next rank would be 100, which mkCSV treats as a special label
            // rather than an index.
            if (dtbl.Rows.Count >= 100)
            {
                MessageBox.Show("料金種別は、99までしか作成できません");
                return;
            }
            // The current row count becomes the new rank. For example, with ranks 0 to 4 shown,
            // the new one is rank 5.
            new FormRate("sinki", dtbl.Rows.Count)
            {
                Font = this.Font
            }.ShowDialog();
            updateRankList();
        }

        private int decideRankNum()
        {
            // Row index doubles as rank number; AllowUserToAddRows is off, so the index always
            // points at a real row of dtbl.
            return dataGridView1.CurrentCell.RowIndex;
        }

        private void btnMod_Click(object sender, EventArgs e)
        {
            rnknum = decideRankNum();

            new FormRate("henko", rnknum)
            {
                Font = this.Font
            }.ShowDialog();
            updateRankList();
        }

        private void btnCSV1_Click(object sender, EventArgs e)
        {
            rnknum = decideRankNum();
            if (!mkCSV(rnknum, 0))
            {
                MessageBox.Show(csvFile + " ファイル作成に失敗しました");
                return;
            }
            MessageBox.Show(csvFile + " ファイルを作成しました");
        }

        private void btnCSV2_Click(object sender, EventArgs e)
        {
            rnknum = decideRankNum();
            if (!mkCSV(rnknum, 1))
            {
                MessageBox.Show(csvFile + " ファイル作成に失敗しました");
                return;
            }
            MessageBox.Show(csvFile + " ファイルを作成しました");
        }

        public static bool mkCSV(int rnknum, int kizami)
        {
            bool r = true;
            var path = ConfOpt.workdir + "/csv";
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);

            // open file for recording data
            StreamWriter writer = null;
            // For example, rank 5 gives a file named 料金005.csv, and an existing file is
            // overwritten.
            csvFile = path + "\\料金" + String.Format("{0:D3}", rnknum) + ".csv";

            var rankstr = "簡易ガス";
            // Rank 100 gets a fixed title; any other rank takes its title from CalcRate.rankname.
            if (rnknum != 100)
                rankstr = CalcRate.rankname[rnknum];

            const int n = 19;

            try
            {
                writer = new StreamWriter(csvFile, false, Encoding.GetEncoding("Shift_JIS"));

                // kizami 1 multiplies every amount by ten. Row i=3 then starts with 30 and holds
                // rates at 30, 31, 32, and so on. With kizami 0 the same row covers 3.0, 3.1, 3.2,
                // and so on.
                var by10 = 1;
                if (kizami == 1)
                    by10 = 10;
                var rank = rnknum.ToString();

                writer.WriteLine(rankstr);

                // (19+1)*10 gives 200 rows, so amounts up to 199.x, or up to 1999 with the tenfold
                // step.
                for (var i = 0; i < ((n + 1) * 10); i++)
                {
                    writer.Write(((i * by10)).ToString() + ",");
                    for (double j = 0; j < 0.9; j += 0.1)
                    {
                        writer.Write(string.Format("{0,7},", CalcRate.calcRate(rank, (i + j) * by10)));
                    }
                    writer.WriteLine();
                }
            }
            catch (Exception)
            {
                r = false;
                return r;
            }

            finally
            {
                // writer stays null if the constructor threw, so the file is closed only when it
                // was opened.
                if (writer != null)
                    writer.Close();
            }
            return r;
        }

        private void btnRm_Click(object sender, EventArgs e)
        {
            // Deleting is always from the end, and at least one rank must remain.
            if (dtbl.Rows.Count == 1)
            {
                MessageBox.Show("料金種別が一つしかないので削除できません");
                return;
            }

            // Count-1 is the last rank. Any customer still on it blocks the delete.
            DbFunc.cmd.CommandText = "select count(*) from cstminfo where rank=" + (dtbl.Rows.Count - 1);
            if (int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) > 0)
            {
                MessageBox.Show("この料金種別の顧客がいるため削除できません");
                return;
            }

            var result = new DialogYesNo("末尾の項目を削除しますか");

            result.ShowDialog();
    
            if (result.DialogResult != DialogResult.Yes) return;

            // Runs after the confirmation. It warns if customers are still listed on the last
            // rank; deletion goes ahead when it returns true.
            if (cstmRateExistCheck())
            {
                DbFunc.cmd.CommandText = "delete from Mryokinsyubetu where rank=" + (dtbl.Rows.Count - 1);
                DbFunc.cmd.ExecuteNonQuery();

                // Removes the rank's rows from the second table too. CalcRate.confRate is then
                // called so later calcRate results reflect the changed tables.
                DbFunc.cmd.CommandText = "delete from Tryokin where rank=" + (dtbl.Rows.Count - 1);
                DbFunc.cmd.ExecuteNonQuery();
                CalcRate.confRate();

                updateRankList();
            }
        }

        private bool cstmRateExistCheck()
        {
            var str = "";

            DbFunc.cmd.CommandText = "select cstmid,name,rank from cstminfo where rank=" + (dtbl.Rows.Count - 1);
            // Uses the shared reader and closes it before the caller runs its next command on
            // DbFunc.cmd.
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Customer lines are gathered only to test whether any exist; the text itself is
                // not shown.
                str += string.Format("\n{0}:{1}", DbFunc.reader["cstmid"], DbFunc.reader["name"]);
            }

            DbFunc.reader.Close();
            if (str != "")
            {
                MessageBox.Show("この料金種別に設定されている人がいます。注意してください。");
                return true;
            }

            return true;
        }

        private void btnPrint1_Click(object sender, EventArgs e)
        {
            // The 0.1-step table; btnPrint2 sets 10 for 1.0 steps. by10 must be set before
            // prncommon, since PrintPage reads it.
            by10 = 1;
            rnknum = decideRankNum();
            prncommon();
        }

        private void btnPrint2_Click(object sender, EventArgs e)
        {
            by10 = 10;
            rnknum = decideRankNum();
            prncommon();
        }

        private void prncommon()
        {
            printPreviewDialog1.Document = printDocument1;
            printPreviewDialog1.Width = 1000;
            printPreviewDialog1.Height = 700;
            printPreviewDialog1.PrintPreviewControl.Zoom = 1.0;

            // Modal preview; opening it raises BeginPrint, PrintPage and EndPrint on
            // printDocument1.
            printPreviewDialog1.ShowDialog();

        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Only preview shifts the origin by the configured margins plus the hardware offsets.
            // The Clone keeps += from changing the shared MainForm.mrgns object.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                var pd = (PrintDocument)sender;
                pd.OriginAtMargins = true;
                pd.DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
                pd.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
                pd.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
            }
        }

        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            // Puts back an unshifted copy of the configured margins, so the next BeginPrint adds
            // the hardware offsets to clean values rather than on top of earlier ones.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                ((PrintDocument)sender).DefaultPageSettings.Margins = (System.Drawing.Printing.Margins)MainForm.mrgns.Clone();
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            var rankname = dtbl.Rows[rnknum]["料金種別"].ToString();
            // Keeps the first ten characters of the revision date. Substring throws if the text is
            // shorter than that.
            var kaiteiF = dtbl.Rows[rnknum]["改定年月日"].ToString().Substring(0,10);
            var ftStd = new Font("ＭＳ 明朝",13);
            var Mincho = new Font("ＭＳ 明朝", 11);
            var st_x0 = 50;
            var st_y0 = 18;
            var st_x = st_x0-3;
            var st_y = st_y0-3;
            var gSep = 20;
            var rank = rnknum.ToString();
            var sbuf = "";
            var datanum = 0;
            var lineCount = 51;
            var pageWide = 662;
            var xx = 33;
            var xsp = 63;
            var formatstr = "{0,3}{1,9}{2,9}{3,9}{4,9}{5,9}{6,9}{7,9}{8,9}{9,9}{10,9}";
            // The amount takes 3 characters and each of the ten rates takes 8, lined up under the
            // header built below.
            formatstr = "{0,3}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}{10,8}";

            e.Graphics.DrawString(rankname, ftStd, Brushes.Black, st_x0, st_y0 - 3);
            e.Graphics.DrawString(kaiteiF + " 改定", Mincho, Brushes.Black, st_x0 + pageWide - 125, st_y0);
            // Header labels are 0.0 to 0.9 times by10, so with by10 = 10 they read 0 to 9.
            var tmpstr = string.Format(formatstr, "", 0.0 * by10, 0.1 * by10, 0.2 * by10, 0.3 * by10, 0.4 * by10, 0.5 * by10, 0.6 * by10, 0.7 * by10, 0.8 * by10, 0.9 * by10);
            e.Graphics.DrawString(tmpstr, Mincho, Brushes.Black, st_x0, st_y0 + gSep);
            e.Graphics.DrawLine(Pens.Black, st_x, st_y + gSep, st_x + pageWide, st_y + gSep);
            // Row 0 is the title and row 1 the header, so data starts at row 2.
            datanum = 2;

            // 51 rows: amounts 0 to 50, or 0 to 500 with by10 = 10. The bottom border then falls
            // at (51+2)*20 = 1060 below st_y.
            for (double i = 0; i < lineCount; i += 1)
            {
                // Row i holds rates at i, i+0.1 ... i+0.9, each times by10. For example, with by10
                // = 10, row 3 covers 30 to 39.
                sbuf = string.Format(formatstr, i * by10, CalcRate.calcRate(rank, (i * by10)), CalcRate.calcRate(rank, (i + 0.1) * by10), CalcRate.calcRate(rank, (i + 0.2) * by10), CalcRate.calcRate(rank, (i + 0.3) * by10),
                    CalcRate.calcRate(rank, (i + 0.4) * by10), CalcRate.calcRate(rank, (i + 0.5) * by10), CalcRate.calcRate(rank, (i + 0.6) * by10), CalcRate.calcRate(rank, (i + 0.7) * by10),
                    CalcRate.calcRate(rank, (i + 0.8) * by10), CalcRate.calcRate(rank, (i + 0.9) * by10));
                e.Graphics.DrawString(sbuf, Mincho, Brushes.Black, st_x0, st_y0 + datanum * gSep);
                e.Graphics.DrawLine(Pens.Black, st_x, st_y + datanum * gSep, st_x + pageWide, st_y + datanum * gSep);
                datanum++;
            }
            // Closes the grid: bottom border, left border, the line after the amount column (xx
            // wide) and nine separators 63 apart, then the right border at pageWide.
            e.Graphics.DrawLine(Pens.Black, st_x, st_y + (lineCount + 2) * gSep, st_x + pageWide, st_y + (lineCount + 2) * gSep);
            e.Graphics.DrawLine(Pens.Black, st_x, st_y + gSep, st_x, st_y + (lineCount + 2) * gSep);
            e.Graphics.DrawLine(Pens.Black, st_x + xx, st_y + gSep, st_x + xx, st_y + (lineCount + 2) * gSep);
            for (int i = 1; i < 10; i++)
                e.Graphics.DrawLine(Pens.Black, st_x + xx + (xsp) * i, st_y + gSep, st_x + xx + (xsp) * i, st_y + (lineCount + 2) * gSep);
            e.Graphics.DrawLine(Pens.Black, st_x + pageWide, st_y + gSep, st_x + pageWide, st_y + (lineCount + 2) * gSep);
            // The fonts are created on every page, so they are disposed here.
            ftStd.Dispose();
            Mincho.Dispose();
        }

        private void buttonDelAll_Click(object sender, EventArgs e)
        {
            var result = new DialogYesNo("すべての料金を削除しますか");

            result.ShowDialog();

            if (result.DialogResult != DialogResult.Yes) return;

            DbFunc.cmd.CommandText = "delete from Mryokinsyubetu where rank>0 ";
            DbFunc.cmd.ExecuteNonQuery();

            DbFunc.cmd.CommandText = "delete from Tryokin where rank>0 ";
            DbFunc.cmd.ExecuteNonQuery();

            DbFunc.cmd.CommandText = "update cstminfo set rank=0 ";
            DbFunc.cmd.ExecuteNonQuery();
            CalcRate.confRate();

            updateRankList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a right-hand button panel, spacer panels and a yellow note at the
        /// bottom, with the grid filling the rest. The 0.1-step CSV and print buttons are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRateMenu));
            this.bntClose = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnMod = new System.Windows.Forms.Button();
            this.btnRm = new System.Windows.Forms.Button();
            this.btnCSV1 = new System.Windows.Forms.Button();
            this.btnCSV2 = new System.Windows.Forms.Button();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnPrint2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonDelAll = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();

            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bntClose
            // 
            this.bntClose.Location = new System.Drawing.Point(19, 19);
            this.bntClose.Name = "bntClose";
            this.bntClose.Size = new System.Drawing.Size(150, 34);
            this.bntClose.TabIndex = 0;
            this.bntClose.Text = "閉じる";
            this.bntClose.UseVisualStyleBackColor = true;
            this.bntClose.Click += new System.EventHandler(this.bntClose_Click);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(19, 133);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(150, 34);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "新規登録";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnMod
            // 
            this.btnMod.Location = new System.Drawing.Point(19, 75);
            this.btnMod.Name = "btnMod";
            this.btnMod.Size = new System.Drawing.Size(150, 34);
            this.btnMod.TabIndex = 2;
            this.btnMod.Text = "変　　更";
            this.btnMod.UseVisualStyleBackColor = true;
            this.btnMod.Click += new System.EventHandler(this.btnMod_Click);
            // 
            // btnRm
            // 
            this.btnRm.Location = new System.Drawing.Point(17, 565);
            this.btnRm.Name = "btnRm";
            this.btnRm.Size = new System.Drawing.Size(150, 34);
            this.btnRm.TabIndex = 3;
            this.btnRm.Text = "削　　除";
            this.btnRm.UseVisualStyleBackColor = true;
            this.btnRm.Click += new System.EventHandler(this.btnRm_Click);
            // 
            // btnCSV1
            // 
            this.btnCSV1.Location = new System.Drawing.Point(19, 274);
            this.btnCSV1.Name = "btnCSV1";
            this.btnCSV1.Size = new System.Drawing.Size(150, 34);
            this.btnCSV1.TabIndex = 4;
            this.btnCSV1.Text = "早見表CSV(0.1)";
            this.btnCSV1.UseVisualStyleBackColor = true;
            this.btnCSV1.Visible = false;
            this.btnCSV1.Click += new System.EventHandler(this.btnCSV1_Click);
            // 
            // btnCSV2
            // 
            this.btnCSV2.Location = new System.Drawing.Point(19, 326);
            this.btnCSV2.Name = "btnCSV2";
            this.btnCSV2.Size = new System.Drawing.Size(150, 34);
            this.btnCSV2.TabIndex = 5;
            this.btnCSV2.Text = "早見表CSV(1.0)";
            this.btnCSV2.UseVisualStyleBackColor = true;
            this.btnCSV2.Click += new System.EventHandler(this.btnCSV2_Click);
            // 
            // btnPrint1
            // 
            this.btnPrint1.Location = new System.Drawing.Point(19, 379);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.Size = new System.Drawing.Size(150, 34);
            this.btnPrint1.TabIndex = 6;
            this.btnPrint1.Text = "早見表印刷(0.1)";
            this.btnPrint1.UseVisualStyleBackColor = true;
            this.btnPrint1.Visible = false;
            this.btnPrint1.Click += new System.EventHandler(this.btnPrint1_Click);
            // 
            // btnPrint2
            // 
            this.btnPrint2.Location = new System.Drawing.Point(19, 431);
            this.btnPrint2.Name = "btnPrint2";
            this.btnPrint2.Size = new System.Drawing.Size(150, 34);
            this.btnPrint2.TabIndex = 7;
            this.btnPrint2.Text = "早見表印刷(1.0)";
            this.btnPrint2.UseVisualStyleBackColor = true;
            this.btnPrint2.Click += new System.EventHandler(this.btnPrint2_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(27, 13);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new System.Drawing.Size(774, 601);
            this.dataGridView1.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(254, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(382, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "中途の削除はできません。末尾から削除します。";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonDelAll);
            this.panel1.Controls.Add(this.bntClose);
            this.panel1.Controls.Add(this.btnRm);
            this.panel1.Controls.Add(this.btnNew);
            this.panel1.Controls.Add(this.btnMod);
            this.panel1.Controls.Add(this.btnPrint2);
            this.panel1.Controls.Add(this.btnCSV1);
            this.panel1.Controls.Add(this.btnPrint1);
            this.panel1.Controls.Add(this.btnCSV2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(801, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(179, 664);
            this.panel1.TabIndex = 33;
            // 
            // buttonDelAll
            // 
            this.buttonDelAll.Location = new System.Drawing.Point(19, 614);
            this.buttonDelAll.Name = "buttonDelAll";
            this.buttonDelAll.Size = new System.Drawing.Size(150, 34);
            this.buttonDelAll.TabIndex = 8;
            this.buttonDelAll.Text = "すべて削除";
            this.buttonDelAll.UseVisualStyleBackColor = true;
            this.buttonDelAll.Click += new System.EventHandler(this.buttonDelAll_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 614);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(801, 50);
            this.panel2.TabIndex = 34;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(27, 614);
            this.panel3.TabIndex = 35;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(27, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(774, 13);
            this.panel4.TabIndex = 36;
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // FormRateMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(980, 664);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "FormRateMenu";
            this.Text = "FormRateMenu";
            this.Load += new System.EventHandler(this.FormRateMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

    }

}
