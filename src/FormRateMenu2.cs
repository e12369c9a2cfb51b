/*
 * A Windows Forms screen lists rate categories in a read-only grid and lets the user add, edit,
 * delete the last one, delete all but rank 0, export a quick-reference table to CSV, or print it
 * through a preview. Each editing action either opens FormRate2 modally or runs SQL through the
 * shared DbFunc command, then calls updateRankList to re-query. The grid's current row index is
 * passed on as the rank number. Ranks must therefore run 0 to Count-1 in grid order, which the
 * ORDER BY and the tail-only delete keep. The print buttons set by10 and rnknum before the preview
 * opens, because PrintPage reads those fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing.Printing;

namespace csSuido
{
	public class FormRateMenu2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnMod;
		private System.Windows.Forms.Button btnRm;
		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button btnCSV1;
		private System.Windows.Forms.Button btnCSV2;
		private System.Windows.Forms.Button btnPrint1;
		private System.Windows.Forms.Button btnPrint2;

		/// <summary>
		/// Result of the last query; its row positions double as rank numbers for new-rank and
		/// delete logic.
		/// </summary>
		private DataTable dtbl;
		private string sqlStr;
		/// <summary>
		/// Step multiplier for printing: 1 gives rows of 0.1 steps, 10 gives rows of 1.0 steps.
		/// </summary>
		private int by10;
		/// <summary>
		/// Rank chosen by the last button press; printDocument1_PrintPage reads it later, so it
		/// must be set before the preview opens.
		/// </summary>
		private int rnknum;
		/// <summary>
		/// Path of the last file mkCSV tried to write; static because mkCSV is static, and read
		/// back by the buttons for their messages.
		/// </summary>
		private static string csvFile;
		private Label label2;
		private Panel panel1;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Button buttonDelAll;
		private PrintPreviewDialog printPreviewDialog1;
		private PrintDocument printDocument1;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormRateMenu2()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		private void btnClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}
		/// <summary>
		/// Fills the grid when the form opens.
		/// </summary>
		private void FormRateMenu2_Load(object sender, System.EventArgs e) {
			updateRankList();
		}

		// データリスト更新
		private void updateRankList() {
			// The implicit inner join drops any category whose 十円単位 or 四捨五入 id has no match in
			// Munit or Mround, so such a row would not appear in dtbl.
			sqlStr = "SELECT r.rank AS [No], r.料金種別 ,t.round10 AS 十円単位, s.round2 AS 四捨五入, r.基本料金 , r.改定年月日 "
					+ "FROM Mryokinsyubetu2 AS r, Munit AS t, Mround AS s "
					+ " WHERE r.十円単位=t.id and r.四捨五入=s.id "
					+ "ORDER BY rank " ;
            // createAdapter sets up the shared DbFunc.adpt, so it must run before Fill.
            DbFunc.createAdapter(sqlStr);
			dtbl = new DataTable();
			DbFunc.adpt.Fill(dtbl);
			dataGridView1.DataSource = dtbl;
			// Column 4 is 基本料金, shown with two decimals.
			dataGridView1.Columns[4].DefaultCellStyle.Format = "F2";
			// Widths follow the six selected columns; only font sizes 9 and 14 get their own sets,
			// and any other size keeps these.
			int[] cw = new int[] { 40, 200, 100, 100,100, 120 };
			if (ConfOpt.fontSize == 9) {
				cw = new int[] {30, 110, 70, 70, 70, 90 };
			}
			if (ConfOpt.fontSize == 14) {
				cw = new int[] { 46, 210, 117, 117, 117, 130 };
			}
			for (int i = 0; i < 6; i++) {
				dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dataGridView1.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
				dataGridView1.Columns[i].Width=cw[i];
				dataGridView1.Columns[i].ReadOnly = true;
				dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			
			}
			dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridView1.MultiSelect = false;
			dataGridView1.AllowUserToAddRows=false;
		}

		// 新規登録
		private void btnNew_Click(object sender, System.EventArgs e) {
			// 100以上に作ろうとした時は、エラーを表示する
			if (dtbl.Rows.Count >= 100) {
				// A new rank equals the current row count, so stopping at 100 rows keeps new ranks
				// at 99 or below.
				MessageBox.Show("料金種別は、99までしか作成できません");
				return;
			}

			// With 5 rows (ranks 0–4), the new category gets rank 5.
			FormRate2 f2 = new FormRate2("sinki", dtbl.Rows.Count);
			f2.Font = this.Font;
			f2.ShowDialog();
			// Re-queries after the modal dialog closes, whatever its result.
			updateRankList();
		}

		private int decideRankNum() {
			// Requires a current cell; the row index is used directly as the rank.
			return dataGridView1.CurrentCell.RowIndex;
		}

		// 変更
		private void btnMod_Click(object sender, System.EventArgs e) {
			rnknum = decideRankNum();
			FormRate2 f2 = new FormRate2("henko", rnknum);
			f2.Font = this.Font;
			f2.ShowDialog();
			updateRankList();
		}

		// CSVに出力
		private void btnCSV1_Click(object sender, System.EventArgs e) {
			rnknum = decideRankNum();
			// kizami 0 writes the 0.1-step table and 1 writes the 1.0-step table.
			if (!mkCSV(rnknum,0)) {
				MessageBox.Show(csvFile + " ファイル作成に失敗しました");
				return;
			}
			MessageBox.Show(csvFile + " ファイルを作成しました");
		}
		private void btnCSV2_Click(object sender, System.EventArgs e) {
			rnknum = decideRankNum();
			if (!mkCSV(rnknum,1)) {
				MessageBox.Show(csvFile + " ファイル作成に失敗しました");
				return;
			}
			MessageBox.Show(csvFile + " ファイルを作成しました");
		}

		/// <summary>
		/// Writes csv/料金NNN.csv under ConfOpt.workdir in Shift_JIS, overwriting any existing file;
		/// rank 7 gives 料金007.csv. It returns false if writing throws, but a failure while creating
		/// the folder is raised to the caller.
		/// </summary>
		public static bool mkCSV(int rnknum,int kizami) {
			bool rc = true;
			string dirName=ConfOpt.workdir+@"/csv";
			if (!Directory.Exists(dirName)) {
				Directory.CreateDirectory(dirName);
			}
			StreamWriter sw = null;
			csvFile = dirName + @"/料金" + string.Format("{0:D3}",rnknum) + ".csv";
			string rankname="簡易ガス";
			// Rank 100 takes the fixed name 簡易ガス instead of a CalcRate2.rankname entry.
			if (rnknum != 100) {
				rankname = CalcRate2.rankname[rnknum];
			}

			int maxX = 19;
			try {
				sw = new StreamWriter(csvFile, false, System.Text.Encoding.GetEncoding("Shift_JIS"));
				int by10 = 1;
				if (kizami == 1) {
					by10 = 10;
				}
				string snum = rnknum.ToString();
				sw.WriteLine(rankname);
				// Writes (19+1)*10 = 200 rows. With kizami 1 and i = 3, the row starts with label
				// 30 and holds values at 30, 31, 32 and so on.
				for (int i = 0; i < (maxX + 1) * 10; i++) {
					sw.Write((i * by10).ToString() + ",");
					// Accumulated 0.1 steps reach 0.8999999999999999, still below 0.9, so each row
					// gets ten values.
					for (double j = 0; j < 0.9; j += 0.1) {
						sw.Write(string.Format("{0,7},", CalcRate2.calcRate(snum, (i + j) * by10)));
					}
					sw.WriteLine();
				}
			} catch (Exception ) {
				// Any exception becomes a false return; finally still closes the writer.
				rc = false;
			} finally {
				if (sw != null) {
					sw.Close();
				}
			}
			return rc;
		}

		// 削除
		private void btnRm_Click(object sender, System.EventArgs e) {
			// At least one category must remain.
			if (dtbl.Rows.Count == 1) {
				MessageBox.Show("料金種別が一つしかないので削除できません");
				return;
			}

			// Only the last rank (Count-1) can be deleted; any customer whose rank2 is that rank
			// blocks it.
			DbFunc.cmd.CommandText = "select count(*) from cstminfo where rank2="+(dtbl.Rows.Count-1);
			int k=int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
			if (k > 0) {
				MessageBox.Show("この料金種別の顧客がいるため削除できません");
				return;
			}

			DialogYesNo dlg = new DialogYesNo("末尾の項目を削除しますか");
			dlg.ShowDialog();
			if (dlg.DialogResult != DialogResult.Yes) {
				return;
			}
			// ここに削除処理

			if (cstmRateExistCheck()) {
				// まずは語尾を削除。
                DbFunc.cmd.CommandText = "delete from Mryokinsyubetu2 where rank=" + (dtbl.Rows.Count - 1).ToString();
				// The master row and the Tryokin2 rows for the rank are deleted, then
				// CalcRate2.confRate runs before the grid refresh.
				DbFunc.cmd.ExecuteNonQuery();
                DbFunc.cmd.CommandText = "delete from Tryokin2 where rank=" + (dtbl.Rows.Count - 1).ToString();
				DbFunc.cmd.ExecuteNonQuery();
				CalcRate2.confRate();

				updateRankList();
			}
		}

		// 使用中の料金種別を削除するのを防ぐ
		private bool cstmRateExistCheck() {
			string str = "";
            // Uses the shared DbFunc.reader, which is closed below before the shared command is
            // reused.
            DbFunc.cmd.CommandText = "select cstmid,name,rank from cstminfo where rank2=" + (dtbl.Rows.Count - 1).ToString();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // The list is built only to test whether any customer was found.
                str += string.Format("\n{0}:{1}", DbFunc.reader["cstmid"], DbFunc.reader["name"]);
            }
			DbFunc.reader.Close();
			if (str != "") {
				MessageBox.Show("この料金種別に設定されている人がいます。注意してください。");
				return true;
			} else {
				return true;
			}
		}

		// 早見表印刷 0.1毎
		private void btnPrint1_Click(object sender, System.EventArgs e) {
			by10 = 1;
			rnknum = decideRankNum();
			prncommon();
		}
		// 早見表印刷 1.0毎
		private void btnPrint2_Click(object sender, System.EventArgs e) {
			by10 = 10;
			rnknum = decideRankNum();
			prncommon();
		}

		private void prncommon() {
			// Opening the preview raises BeginPrint, PrintPage and EndPrint with PrintToPreview;
			// printing from the preview raises them again.
			printPreviewDialog1.Document = printDocument1;
			printPreviewDialog1.Width = 1000;
			printPreviewDialog1.Height = 700;
			printPreviewDialog1.PrintPreviewControl.Zoom = 1; // 画面一杯に表示

			printPreviewDialog1.ShowDialog(); // プレビューで印刷します
		}
		private void printDocument1_BeginPrint(object sender, PrintEventArgs e) {
			// OriginAtMarginを使い、かつハードマージンを自分でとる方法。
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview ) {
				// Only in preview are the margins taken from MainForm.mrgns plus the hard margins,
				// with OriginAtMargins on. Cloning leaves MainForm.mrgns unchanged.
				PrintDocument pd = (PrintDocument) sender;
				pd.OriginAtMargins = true;
				pd.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
				pd.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
				pd.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
			}
		}

		// 上のBeginPrint対策の仕上げ
		private void printDocument1_EndPrint(object sender, PrintEventArgs e) {
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview ) {
				PrintDocument pd = (PrintDocument) sender;
				// Restores the plain margins so the added hard margin does not pile up on the next
				// preview.
				pd.DefaultPageSettings.Margins = (Margins) MainForm.mrgns.Clone();
			}
		}

		// 実際の印刷
		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e) {
			string rankName = dtbl.Rows[rnknum]["料金種別"].ToString();
			// Takes the first ten characters of 改定年月日; a shorter string throws.
			string kaiteiYM =    dtbl.Rows[rnknum]["改定年月日"].ToString().Substring(0,10);

			Font f = new Font("ＭＳ 明朝", 13);
			Font f2 = new Font("ＭＳ 明朝", 11);

			// この値は、bgを実際に印刷して、位置を確認して、それに合わせる。rangetojpg参照。
			int naiwaku_left = 50; // ページ左端から枠の左端までの距離
			int naiwaku_top  = 18; // ページ上端から枠の上端までの距離
			// Lines are drawn 3 units up and left of the text origin so they frame the text.
			int onajii_left=naiwaku_left-3;
			int onajii_top =naiwaku_top -3;

			int yl = 20;	// 行間（ライン間）

			string wrk;
			string r = rnknum.ToString();
			int jj = 0;
			// 51 data rows fill one page: with by10 = 1 they cover 0 to 50.9, with by10 = 10 they
			// cover 0 to 509.
			int maxX = 51;
			int TblWidth = 662;			// 実物の印刷域の幅
			int data1Width=33;
			int data2Width=63;
			string fmt  = "{0,3}{1,9}{2,9}{3,9}{4,9}{5,9}{6,9}{7,9}{8,9}{9,9}{10,9}";
			string fmt2 = "{0,3}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}{10,8}";

			e.Graphics.DrawString(rankName, f, Brushes.Black, naiwaku_left, naiwaku_top - 3);
			e.Graphics.DrawString(kaiteiYM + " 改定", f2, Brushes.Black, naiwaku_left+TblWidth-125, naiwaku_top);

			// Header labels read 0, 0.1 … 0.9 for by10 = 1, or 0, 1 … 9 for by10 = 10.
			wrk = string.Format(fmt2, "", 0 * by10, 0.1 * by10, 0.2 * by10, 0.3 * by10, 0.4 * by10,
				0.5 * by10, 0.6 * by10, 0.7 * by10, 0.8 * by10, 0.9 * by10);
			e.Graphics.DrawString(wrk, f2, Brushes.Black, naiwaku_left, naiwaku_top + yl);

			e.Graphics.DrawLine(new Pen(Color.Black), onajii_left, onajii_top + yl, onajii_left + TblWidth, onajii_top + yl);
			// Row 0 is the title and row 1 the header, so data starts at row 2.
			jj = 2;
			for (double i = 0; i < maxX; i++) {
				// Each value is computed as (i + k/10) * by10 directly, so nothing accumulates;
				// with by10 = 10 and i = 3 it gives 30, 31 … 39.
				wrk = string.Format(fmt2, i * by10,
					CalcRate2.calcRate(r, i * by10),
					CalcRate2.calcRate(r, (i + 0.1) * by10),
					CalcRate2.calcRate(r, (i + 0.2) * by10),
					CalcRate2.calcRate(r, (i + 0.3) * by10),
					CalcRate2.calcRate(r, (i + 0.4) * by10),
					CalcRate2.calcRate(r, (i + 0.5) * by10),
					CalcRate2.calcRate(r, (i + 0.6) * by10),
					CalcRate2.calcRate(r, (i + 0.7) * by10),
					CalcRate2.calcRate(r, (i + 0.8) * by10),
					CalcRate2.calcRate(r, (i + 0.9) * by10));
				e.Graphics.DrawString(wrk, f2, Brushes.Black, naiwaku_left, naiwaku_top + (jj*yl));
				// Draws the rule above each data row.
				e.Graphics.DrawLine(new Pen(Color.Black), onajii_left, onajii_top + (jj*yl),
					onajii_left + TblWidth, onajii_top + (jj*yl));
				jj++;
			}

			// Closing rule below the last data row at row 52, that is at (51+2)*yl.
			e.Graphics.DrawLine(new Pen(Color.Black), onajii_left, onajii_top+(maxX+2)*yl,
				onajii_left + TblWidth, onajii_top + (maxX + 2) * yl);


			e.Graphics.DrawLine(new Pen(Color.Black), onajii_left, onajii_top + yl, onajii_left, onajii_top + (maxX + 2) * yl);
			e.Graphics.DrawLine(new Pen(Color.Black), onajii_left+data1Width, onajii_top + yl, onajii_left+data1Width, onajii_top + (maxX + 2) * yl);

			// Column separators sit at 33 + 63*i, so the last one is at 600 and the final column
			// runs to the right edge at 662.
			for (int i=1;i<10;i++) {
				e.Graphics.DrawLine(new Pen(Color.Black), onajii_left + data1Width + data2Width*i, onajii_top + yl, 
					onajii_left + data1Width + data2Width*i, onajii_top + (maxX + 2) * yl);
			}
			e.Graphics.DrawLine(new Pen(Color.Black), onajii_left + TblWidth, onajii_top + yl, 
				onajii_left + TblWidth, onajii_top + (maxX + 2) * yl);
		}


		private void buttonDelAll_Click(object sender, EventArgs e) {
			DialogYesNo dlg = new DialogYesNo("すべての料金を削除しますか");
			dlg.ShowDialog();
			if (dlg.DialogResult != DialogResult.Yes) {
				return;
			}

            // Removes every rank above 0 and moves all customers to rank 0, leaving only rank 0 in
            // the grid.
            DbFunc.cmd.CommandText = "delete from Mryokinsyubetu2 where rank>0";
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = "delete from Tryokin2 where rank>0 ";
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = "update cstminfo set rank2=0 ";
            DbFunc.cmd.ExecuteNonQuery();
            CalcRate2.confRate();
            updateRankList();
        }

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Releases designer-created components only during explicit disposal.
			if( disposing )	{
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください
		/// </summary>
		private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRateMenu2));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnMod = new System.Windows.Forms.Button();
            this.btnRm = new System.Windows.Forms.Button();
            this.btnCSV1 = new System.Windows.Forms.Button();
            this.btnCSV2 = new System.Windows.Forms.Button();
            this.btnPrint1 = new System.Windows.Forms.Button();
            this.btnPrint2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonDelAll = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(19, 19);
            this.btnClose.Name = "bntClose";
            this.btnClose.Size = new System.Drawing.Size(150, 34);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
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
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonDelAll);
            this.panel1.Controls.Add(this.btnClose);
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
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // FormRateMenu2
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
            this.Name = "FormRateMenu2";
            this.Text = "FormRateMenu2";
            this.Load += new System.EventHandler(this.FormRateMenu2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
