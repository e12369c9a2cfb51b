/*
 * Shows the onsen rate categories from MryokinsyubetuOnsen, joined to the Munit and Mround lookup
 * tables, in a grid. From here the user can add or edit a category, delete the last one, or delete
 * all but rank 0. The handlers pass the grid row index wherever a rank is expected, so they rely
 * on ranks running from 0 in row order. updateRankList reloads the grid after every dialog or
 * delete, which keeps row count and ranks aligned. Quick-reference rate tables are made either as
 * a Shift_JIS CSV by mkCSV or as a previewed printed page, both filled by CalcRateOnsen.calcRate.
 * The print buttons must set by10 and rnknum before the preview raises PrintPage.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;

namespace csSuido
{
	public class FormRateMenuOnsen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bntClose;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnMod;
		private System.Windows.Forms.Button btnRm;
		private System.Windows.Forms.Button btnCSV1;
		private System.Windows.Forms.Button btnCSV2;
		private System.Windows.Forms.Button btnPrint1;
		private System.Windows.Forms.Button btnPrint2;
		private System.Windows.Forms.DataGridView dataGridView1;
		/// <summary>
		/// Table bound to the grid; its row count is the rank given to a new category, and the row
		/// count minus one is the only rank that may be deleted.
		/// </summary>
		private System.Data.DataTable dtbl;
		private string sqlStr;
		/// <summary>
		/// Amount step for the printed table, read by PrintPage: 1 gives columns of 0.1, 10 gives
		/// columns of 1.0.
		/// </summary>
		private int by10;
		/// <summary>
		/// Selected grid row, used as the rank for the CSV or the printed page.
		/// </summary>
		private int rnknum;
		/// <summary>
		/// Path written by the latest mkCSV call; the CSV button handlers read it right after the
		/// call to name the file in their message.
		/// </summary>
		private static string csvFile;
		private System.Windows.Forms.Label label2;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.Button buttonDelAll;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormRateMenuOnsen()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		private void bntClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void FormRateMenuOnsen_Load(object sender, System.EventArgs e)
		{
			updateRankList();
		}
		/// <summary>
		/// The column settings below index columns 0 to 6, so the query must keep exactly these
		/// seven columns in this order.
		/// </summary>
		private void updateRankList()
		{
			//料金体系一覧の作成
			//　料金種別     基本料金   　料金改定年月日			量水器
			//   rank 料金種別   tanka1   kaiteiDate		基本料金1	5 … 基本料金5		tanka2	 tanka3	  tanka4	
			//   1   一般用       300     H8.01.01				350	 　              250 		150 	80
			sqlStr=
				"SELECT r.rank AS [No], r.料金種別 ,t.round10 AS 十円単位, s.round2 AS 四捨五入, r.基本料金 , r.改定年月日,r.量水器 " + 
				" FROM MryokinsyubetuOnsen AS r, Munit AS t, Mround AS s "+
				" WHERE r.十円単位=t.id and r.四捨五入=s.id "+
				" ORDER BY rank ";
			DbFunc.createAdapter(sqlStr);

			dtbl=new System.Data.DataTable();
			DbFunc.adpt.Fill(dtbl);

			dataGridView1.DataSource = dtbl;
			// Column 4 is 基本料金, shown with two decimals.
			dataGridView1.Columns[4].DefaultCellStyle.Format="F2";

				// Widths for the seven columns; font sizes 9 and 14 get their own sets, and any
				// other size keeps the default.
				int []aryi={40, 200,100, 100, 100, 120, 100};
				if (ConfOpt.fontSize==9)  aryi=new int []{30, 110, 70, 70, 70, 90, 70};
				if (ConfOpt.fontSize==14) aryi=new int []{46, 210,117, 117, 117, 130, 117};
				for (int i=0;i<7;i++)
				{
					dataGridView1.Columns[i].HeaderCell.Style.Alignment=DataGridViewContentAlignment.MiddleCenter;
					dataGridView1.Columns[i].HeaderCell.Style.WrapMode=DataGridViewTriState.False; //DataGridViewTriState.False	DataGridViewTriState、文字列を折り返しない 
					dataGridView1.Columns[i].Width=aryi[i];

					dataGridView1.Columns[i].ReadOnly = true;
					dataGridView1.Columns[i].SortMode=DataGridViewColumnSortMode.NotSortable;
				}

				dataGridView1.Columns[0].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
				dataGridView1.Columns[4].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
				dataGridView1.Columns[5].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
				dataGridView1.Columns[6].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;

			dataGridView1.MultiSelect = false;
			dataGridView1.AllowUserToAddRows = false;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// A new category takes the current row count as its rank, so creation is refused once
			// 100 rows exist.
			if (dtbl.Rows.Count>=100) 
			{
				MessageBox.Show("料金種別は、99までしか作成できません");
				return;
			}

			// "sinki" mode with the next rank; the list is reloaded after the dialog closes
			// whether or not anything was saved.
			FormRateOnsen frm=new FormRateOnsen("sinki",dtbl.Rows.Count);
			frm.Font=this.Font;
			frm.ShowDialog();	
			updateRankList();
		}
		private int decideRankNum()
		{
			//選択している行から単価No.を抜き出す
			return dataGridView1.CurrentCell.RowIndex;
		}
		private void btnMod_Click(object sender, System.EventArgs e)
		{
			rnknum=decideRankNum();

			FormRateOnsen f=new FormRateOnsen("henko",rnknum);
			f.Font=this.Font;
			f.ShowDialog();
			updateRankList();
		}

		private void btnCSV1_Click(object sender, System.EventArgs e)
		{
			rnknum=decideRankNum();
			if (!mkCSV(rnknum,0))
			{
				MessageBox.Show(csvFile + " ファイル作成に失敗しました");
				return;
			}
			else MessageBox.Show(csvFile + " ファイルを作成しました");
		}

		private void btnCSV2_Click(object sender, System.EventArgs e)
		{
			rnknum=decideRankNum();
			if (!mkCSV(rnknum,1))
			{
				MessageBox.Show(csvFile + " ファイル作成に失敗しました");
				return;
			}
			else MessageBox.Show(csvFile + " ファイルを作成しました");

		}
		/// <summary>
		/// Writes 料金NNN.csv under workdir/csv, with the rank padded to three digits (rank 7 gives
		/// 料金007.csv). The category name from CalcRateOnsen.rankname comes first, followed by 200
		/// rows. Each row starts with its amount and then the rates at tenth steps of that row.
		/// With kizami 1 every amount is multiplied by 10, so row n=3 starts at 30 and continues
		/// 31, 32 and so on. The directory creation and the rankname lookup sit outside the try, so
		/// their exceptions propagate instead of returning false.
		/// </summary>
		public static bool mkCSV(int rnknum,int kizami)
		{
			bool bl=true;
			string work=ConfOpt.workdir + @"/csv";

			if (!Directory.Exists(work)) {Directory.CreateDirectory(work);}  //パスが存在しない場合は、作成する

			StreamWriter sw=null;
			
			csvFile=work + @"/料金" + string.Format("{0:D3}",rnknum)+".csv";

			string rankname=CalcRateOnsen.rankname[rnknum];
			int LineAll=19;
			try 
			{
				// The false argument overwrites any existing file rather than appending to it.
				sw=new StreamWriter(csvFile,false,System.Text.Encoding.GetEncoding("Shift_JIS"));  //Shift_JIS)  false:上書き

				int kshm=1; if (kizami==1) kshm=10;
				string rank=rnknum.ToString();

				sw.WriteLine(rankname );

				for (int n=0;n<(LineAll+1)*10;n++)
				{
					sw.Write((n*kshm).ToString() + ",");
					for (double n2=0;n2<0.9;n2+=0.1)
					{
						// Each rate is right-aligned in seven characters and followed by a comma.
						sw.Write(string.Format("{0,7},",CalcRateOnsen.calcRate(rank, (n + n2) * kshm)));
					}

					sw.WriteLine();
				}
			}
			catch (Exception)
			{
				bl=false;
			}
			finally
			{
				// Closing in finally releases the file even when a write throws.
				if (sw!=null){sw.Close();}
			}

			return bl;
		}

		/// <summary>
		/// Only the last rank (row count minus one) can be removed, and only when another rank
		/// remains and no customer has that rank in rankOnsen.
		/// </summary>
		private void btnRm_Click(object sender, System.EventArgs e)
		{
			if (dtbl.Rows.Count==1) 
			{
				MessageBox.Show("料金種別が一つしかないので削除できません");
				return;
			}

			//二つ以上の料金種別がある場合は末尾の料金種別を削除できる
			//料金種別末尾が使用されている場合は削除できない
			int rankcnt=0;
			DbFunc.cmd.CommandText="select count(*) from cstminfo where rankOnsen="+(dtbl.Rows.Count-1);
			// ExecuteScalar's count is turned into an int through its string form.
			rankcnt=int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
			if (rankcnt >0)
			{
				MessageBox.Show("この料金種別の顧客がいるため削除できません");
				return;
			}

			// ************  末尾の削除   ************
			// TryokinのrankはIndexのなかで出来てくるので、実在しなくても予備的に削除の処理を行う
			if (DialogResult.Yes != new DialogYesNo("末尾の項目を削除しますか").ShowDialog()) return;
			{
				if (cstmRateExistCheck())
				{
					// Both deletes use the rank computed from dtbl before updateRankList replaces
					// it; the master row goes first, then the TryokinOnsen rows of the same rank.
					DbFunc.cmd.CommandText="delete from MryokinsyubetuOnsen where rank="+(dtbl.Rows.Count-1);
					DbFunc.cmd.ExecuteNonQuery();
					DbFunc.cmd.CommandText="delete from TryokinOnsen where rank="+(dtbl.Rows.Count-1);
					DbFunc.cmd.ExecuteNonQuery();
					// confRate runs before the grid reload so later rate calculations see the
					// deletion.
					CalcRateOnsen.confRate();
					updateRankList();
				}
			}
		}

		/// <summary>
		/// Collects "cstmid:name" for customers whose rankOnsen is the last rank and shows a
		/// warning when any exist.
		/// </summary>
		bool cstmRateExistCheck()
		{

			string sWk="";
			DbFunc.cmd.CommandText="select cstmid,name,rank from cstminfo where rankOnsen="+(dtbl.Rows.Count-1);
			DbFunc.reader=DbFunc.cmd.ExecuteReader();
			while(DbFunc.reader.Read())
			{
				sWk+=String.Format("\n{0}:{1}",DbFunc.reader["cstmid"],DbFunc.reader["name"]);
			}
			// The shared reader is closed before DbFunc.cmd is used again by the caller.
			DbFunc.reader.Close();
			if (sWk!="")
			{
				MessageBox.Show("この料金種別に設定されている人がいます。注意してください。");
				return true;
			}

			return true;
		}

		private void btnPrint1_Click(object sender, System.EventArgs e)
		{
			// by10 and rnknum must be set before prncommon, because PrintPage reads them while the
			// preview renders.
			by10=1;
			rnknum=decideRankNum();
			prncommon();
		}

		private void btnPrint2_Click(object sender, System.EventArgs e)
		{
			by10=10;
			rnknum=decideRankNum();
			prncommon();
		}

		/// <summary>
		/// Attaching printDocument1 to the preview makes it raise BeginPrint, PrintPage and
		/// EndPrint for rendering.
		/// </summary>
		private void prncommon()
		{

			printPreviewDialog1.Document= printDocument1;

			printPreviewDialog1.Width = 1000;
			printPreviewDialog1.Height = 700;
			printPreviewDialog1.PrintPreviewControl.Zoom = 1;
			printPreviewDialog1.ShowDialog();
		}
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// For preview only, the origin is moved to the margins and MainForm.mrgns plus the
			// hardware left/top margins are applied; a clone is used so the shared margins object
			// is not changed.
			if (e.PrintAction==System.Drawing.Printing.PrintAction.PrintToPreview)
			{
				PrintDocument d=(PrintDocument)sender;
				d.OriginAtMargins=true;
				d.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
				d.DefaultPageSettings.Margins.Left += MainForm.hardMrgns.Left;
				d.DefaultPageSettings.Margins.Top += MainForm.hardMrgns.Top;
			}
		}
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			if (e.PrintAction == System.Drawing.Printing.PrintAction.PrintToPreview)
			{
				PrintDocument d=(PrintDocument)sender;
				// Restores an unshifted clone, so the hardware offset does not add up across
				// repeated previews.
				d.DefaultPageSettings.Margins = (Margins)MainForm.mrgns.Clone();
			}
		}
		/// <summary>
		/// Draws one page: title and revision date, a header row, then 51 rows at 20-pixel spacing,
		/// starting at Row 2 below the title and header. With by10=10, row i=5 is labelled 50 and
		/// holds the rates for 50, 51 … 59.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			string title=dtbl.Rows[rnknum]["料金種別"].ToString();
			// Substring(0,10) needs the date string to be at least ten characters long.
			string kaitei=dtbl.Rows[rnknum]["改定年月日"].ToString().Substring(0,10);
			Font ftStd = new System.Drawing.Font("ＭＳ 明朝",13);
			Font ftNum = new System.Drawing.Font("ＭＳ 明朝",11);

			int marginX = 50;
			int marginY = 18;
			int marginX2 = marginX - 3;
			int marginY2 = marginY - 3;
			int bsSpace = 20;
			string rank=rnknum.ToString();
			string prntstr;
			int Row=0;
			int Line=51;
			int PageWide=662;
			int col1=33;
			int col2=63;
			string kfmt="{0,3}{1,9}{2,9}{3,9}{4,9}{5,9}{6,9}{7,9}{8,9}{9,9}{10,9}";  //３文字分が上にずれる
			// Only this format is used: a three-wide label followed by ten eight-wide values.
			kfmt="{0,3}{1,8}{2,8}{3,8}{4,8}{5,8}{6,8}{7,8}{8,8}{9,8}{10,8}";

			e.Graphics.DrawString(title ,ftStd,Brushes.Black, marginX, marginY - 3);
			e.Graphics.DrawString(kaitei + " 改定",ftNum,Brushes.Black, marginX + PageWide - 125, marginY );

			// 項目名
			prntstr=String.Format(kfmt,"",0d*by10,.1*by10,.2*by10,.3*by10,.4*by10,.5*by10,.6*by10,.7*by10,.8*by10,.9*by10);
			e.Graphics.DrawString(prntstr,ftNum,Brushes.Black, marginX , marginY + bsSpace);
			e.Graphics.DrawLine(new Pen(Color.Black),marginX2,marginY2 +  bsSpace ,marginX2+PageWide,marginY2 +  bsSpace );

			Row=2;
			for(double i=0;i<Line;i+=1)
			{
				prntstr=String.Format(kfmt,i*by10,
					CalcRateOnsen.calcRate(rank, (i + 0) *by10),
					CalcRateOnsen.calcRate(rank, (i + .1)*by10),
					CalcRateOnsen.calcRate(rank, (i + .2)*by10),
					CalcRateOnsen.calcRate(rank, (i + .3)*by10),
					CalcRateOnsen.calcRate(rank, (i + .4)*by10),
					CalcRateOnsen.calcRate(rank, (i + .5)*by10),
					CalcRateOnsen.calcRate(rank, (i + .6)*by10),
					CalcRateOnsen.calcRate(rank, (i + .7)*by10),
					CalcRateOnsen.calcRate(rank, (i + .8)*by10),
					CalcRateOnsen.calcRate(rank, (i + .9)*by10)
					);
				e.Graphics.DrawString(prntstr,ftNum,Brushes.Black, marginX , marginY + Row*bsSpace);
				e.Graphics.DrawLine(new Pen(Color.Black),marginX2,marginY2 +  Row*bsSpace ,marginX2+PageWide,marginY2 +  Row*bsSpace );
				Row+=1;
			}

			//縦方向の区切り線
			e.Graphics.DrawLine(new Pen(Color.Black),marginX2,marginY2 +  (Line+2)*bsSpace ,marginX2+PageWide,marginY2 +  (Line+2)*bsSpace );
			// Left border, then the edge of the 33-pixel label column.
			e.Graphics.DrawLine(new Pen(Color.Black),marginX2,marginY2 +  bsSpace ,marginX2,marginY2 +  (Line+2)*bsSpace );
			e.Graphics.DrawLine(new Pen(Color.Black),marginX2+col1,marginY2 +  bsSpace ,marginX2+col1,marginY2 +  (Line+2)*bsSpace );
			for (int i=1;i<10;i++)
			{
				e.Graphics.DrawLine(new Pen(Color.Black),marginX2+col1+col2*i,marginY2 +  bsSpace ,marginX2+col1+col2*i,marginY2 +  (Line+2)*bsSpace );
			}
			e.Graphics.DrawLine(new Pen(Color.Black),marginX2+PageWide,marginY2 +  bsSpace ,marginX2+PageWide,marginY2 +  (Line+2)*bsSpace );
		}
		/// <summary>
		/// Keeps only rank 0: removes every higher rank from both tables and moves every customer's
		/// rankOnsen to 0, then recalculates and reloads.
		/// </summary>
		private void buttonDelAll_Click(object sender, System.EventArgs e)
		{
			//すべての料金削除
			DialogResult ret=new DialogYesNo("すべての料金を削除しますか").ShowDialog();
			if (ret != DialogResult.Yes) return;

			DbFunc.cmd.CommandText="delete from MryokinsyubetuOnsen where rank>0 ";
			DbFunc.cmd.ExecuteNonQuery();
			DbFunc.cmd.CommandText="delete from TryokinOnsen where rank>0 ";
			DbFunc.cmd.ExecuteNonQuery();
			DbFunc.cmd.CommandText="update cstminfo set rankOnsen=0 ";
			DbFunc.cmd.ExecuteNonQuery();
			CalcRateOnsen.confRate();
			updateRankList();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナサポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRateMenuOnsen));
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
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// FormRateMenuOnsen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(980, 664);
			this.Controls.Add(this.dataGridView1);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(128)));
			this.Name = "FormRateMenuOnsen";
			this.Text = "FormRateMenuOnsen";
			this.Load += new System.EventHandler(this.FormRateMenuOnsen_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
