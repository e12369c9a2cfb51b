/*
 * The main window. On load it makes the work directory tree, copies the starter databases when
 * they are missing, and uses a named mutex so only one instance runs. It then runs the startup
 * table checks, configuration and rate loading, and deletes of old rows, and restores the saved
 * font size. Almost every button and menu handler follows one pattern: open the shared DbFunc
 * connection (return silently if that fails), show a modal form with this window's font, dispose
 * it and close the connection. Font size picked in the menu combo is applied to this form and
 * ConfOpt.fontSize, saved by the exit menu into the settings file and read back on the next load.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace csSuido
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Public static so other code can read the current size; the combo handler overwrites it,
        /// and 9F only lasts until the combo's first selection is applied.
        /// </summary>
        public static float formFontSize = 9F;
        /// <summary>
        /// Held for the life of the window after Load creates it, and closed in
        /// MainForm_FormClosed.
        /// </summary>
        Mutex mut;
        /// <summary>
        /// Two-line settings file: line one is the font size, line two is ConfOpt.mCom. It is read
        /// in MainForm_Load and written only by the exit menu handler.
        /// </summary>
        private string wfsfile = ConfOpt.workdir + @"/set/fs1";

        /// <summary>
        /// Set to 40 on every side in InitializeMargins; Margins values are in hundredths of an
        /// inch, so this is 0.4 inch.
        /// </summary>
        public static Margins mrgns;
        /// <summary>
        /// Only Left and Top are taken from the printer's hard margins; Right and Bottom keep the
        /// parameterless Margins default of 100.
        /// </summary>
        public static Margins hardMrgns;
        /// <summary>
        /// Starts with the parameterless Margins default of 100 on each side and is not changed in
        /// this class.
        /// </summary>
        public static Margins prtMrgns;
        public static float fwd = 22.8f;

        public MainForm()
        {
            // InitializeMargins reads printDocument1, which InitializeComponent creates, so this
            // call must come first.
            InitializeComponent();
            InitializeMargins();
        }

        private void InitializeMargins()
        {
            prtMrgns = new Margins();
            hardMrgns = new Margins();
            // HardMarginX and HardMarginY are floats in hundredths of an inch, and the cast
            // truncates them, so 16.9 becomes 16.
            hardMrgns.Left = (int)printDocument1.DefaultPageSettings.HardMarginX;
            hardMrgns.Top = (int)printDocument1.DefaultPageSettings.HardMarginY;

            mrgns = new Margins(40, 40, 40, 40);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Each folder is checked and created on its own. Parents are listed before their
            // children, such as dataFromHandy before dataFromHandy/data.
            string dir = ConfOpt.workdir;
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/dataFromHandy";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // btnDelZdata_Click empties this folder after its LAN dialog closes.
            dir = ConfOpt.workdir + @"/dataFromHandy/data";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/dataFromHandy/tenken";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/dataToHandy";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/handyDataTmp";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/data";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/csv";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/fd";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/log";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/set";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            dir = ConfOpt.workdir + @"/tmp";
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            //初期のsampleデータベースをdataディレクトリに作成
            string db = ConfOpt.workdir + @"/data/csSuido4onsen.mdb";
            // The copy runs only when the target file is missing, so an existing database is never
            // overwritten. The source name is relative, so it resolves against the process's
            // current directory.
            if (!File.Exists(db))
            {
                File.Copy("sample4suido", db);
            }
            db = ConfOpt.workdir + @"/data/jzip.mdb";
            if (!File.Exists(db))
            {
                File.Copy("jzip.mdb", db);
            }

            // Public static copy of the connection string, kept on this form for other code to
            // read.
            cnStr = ConfOpt.cnStr;

            // initiallyOwned is false and WaitOne(0) does not wait: it returns false at once when
            // another process already holds a mutex with this name.
            mut = new Mutex(false, "myMutexSuido");
            if (!mut.WaitOne(0, false))
            {
                MessageBox.Show("すでに起動しています");
                // Close() does not end this handler, so it returns: the second instance opens
                // no database and runs no cleanup deletes.
                Close();
                return;
            }

            // If the database cannot be opened, Load ends here. The title stays "MainForm", and no
            // options, rates or cleanup are applied.
            if (!DbFunc.open())
            {
                return;
            }
            // checkOk sets LicenseCheck.ok, which picks the title: 正式版 (full version) or 体験版
            // (trial). The license menu handler reads the same flag.
            LicenseCheck.checkOk();
            if (LicenseCheck.ok)
            {
                this.Text = "水道検針管理 正式版 ";
            }
            else
            {
                this.Text = "水道検針管理 体験版 ";
            }

            // The table checks run before any option or rate loading, and setDefaultOptions runs
            // before setOptions. confNumCstm depends on ConfOpt.cstm_keta and is run again by
            // btnSet1_Click when that value changes.
            MainFormSub.checkTbl();
            MainFormSub.checkTbl2();
            ConfOpt.setDefaultOptions();
            ConfOpt.setOptions();
            ConfOpt.confNumCstm();
            ConfOpt.confBanks();
            ConfOpt.confYoki();
            ConfOpt.confYagoOthItem();
            ConfOpt.confAreaTantoHCenter();
            CalcRate.confRate();
            CalcRate2.confRate();
            CalcRateOnsen.confRate();
            // Turns NULL chng values into empty strings, so later comparisons against '' also
            // match rows that had no value.
            DbFunc.cmd.CommandText = "update data set chng='' where chng is null";
            DbFunc.cmd.ExecuteNonQuery();
            // Turns -1 in addr1 and addr2 into 0 so each address column uses a single "no value"
            // code.
            DbFunc.cmd.CommandText = "update cstminfo set addr1=0 where addr1=-1";
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = "update cstminfo set addr2=0 where addr2=-1";
            DbFunc.cmd.ExecuteNonQuery();

            // The cutoff is today minus 365 days per year kept: holdDataYear = 3 goes back 1095
            // days. Leap days are not counted, so the cutoff can fall a day or so after the exact
            // calendar date.
            string min = MySub.date_calc(DateTime.Today.ToShortDateString(), -365 * ConfOpt.holdDataYear);
            string min2 = MySub.date_calc(DateTime.Today.ToShortDateString(), -365 * ConfOpt.holdHisYear);
            // The cutoff is placed between # marks as an Access date literal. Rows with a nonzero
            // lastflag are kept however old they are.
            DbFunc.cmd.CommandText = String.Format("delete from data where 検針日<#{0}# and lastflag=0",
                    min);
            DbFunc.cmd.ExecuteNonQuery();
            DbFunc.cmd.CommandText = String.Format("delete from tenken where tdate<#{0}# and lastflag=0",
                    min);
            DbFunc.cmd.ExecuteNonQuery();
            // The haiso delete has no lastflag condition, so every row older than the cutoff goes.
            DbFunc.cmd.CommandText = String.Format("delete from haiso where hdate<#{0}#",
                    min);
            DbFunc.cmd.ExecuteNonQuery();
            // bomb_his uses the second cutoff, which comes from holdHisYear instead of
            // holdDataYear.
            DbFunc.cmd.CommandText = String.Format("delete from bomb_his where hdate<#{0}#",
                    min2);
            DbFunc.cmd.ExecuteNonQuery();

            // Used when the settings file is missing or holds an out-of-range size.
            string fs = "12";
            if (File.Exists(this.wfsfile))
            {
                StreamReader rd = new StreamReader(this.wfsfile);
                string s = "";
                int cnt = 0;
                int fs2 = 0;
                while (!rd.EndOfStream)
                {
                    s = rd.ReadLine().Trim();
                    if (cnt == 0)
                    {
                        // A failed parse leaves fs2 at 0, which the range check below turns into
                        // "12".
                        Int32.TryParse(s, out fs2);
                    }
                    if (cnt == 1)
                    {
                        ConfOpt.mCom = s;
                    }
                    cnt++;
                }
                rd.Close();
                // Only 9 to 14 is kept, the same values as the combo's items. A saved "16" or
                // "abc" gives 12, and a saved "10" gives 10.
                if (fs2 < 9 || fs2 > 14)
                {
                    fs = "12";
                }
                else
                {
                    fs = fs2.ToString();
                }
            }
            // On this DropDownList combo, setting Text selects the matching item. That raises
            // SelectedIndexChanged, which applies the font to the form.
            this.toolStripComboBox1.Text = fs;

            // The designer already hides this button. This line keeps it hidden when ConfOpt.jzip
            // is set, and nothing in this class shows it.
            if (ConfOpt.jzip)
            {
                btnAddr4Cstm.Visible = false;
            }

            // Load does not keep the connection open; each handler opens and closes its own around
            // its dialog.
            DbFunc.close();
        }

        /// <summary>
        /// The pattern every database handler uses: open, or return without a dialog if that fails;
        /// show the dialog modally with this window's font; dispose it; close the connection.
        /// </summary>
        private void btnMkKpaper_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormMkKpaper form = new FormMkKpaper();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        /// <summary>
        /// Assigned in MainForm_Load from ConfOpt.cnStr.
        /// </summary>
        public static string cnStr;

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Int32.TryParse overwrites the 14 with 0 when the text does not parse. That 0 is then
            // saved, and the next load maps it to 12.
            int fs = 14;
            Int32.TryParse(this.toolStripComboBox1.Text, out fs);
            // Only this menu path writes the settings file. Closing the window any other way
            // leaves the file unchanged.
            StreamWriter sw = new StreamWriter(this.wfsfile);
            sw.WriteLine(fs.ToString());
            sw.WriteLine(ConfOpt.mCom);
            sw.Close();
            // Application.Exit closes the open forms, which raises MainForm_FormClosed and closes
            // the mutex.
            System.Windows.Forms.Application.Exit();
        }

        private void btnKensin_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormKensin form = new FormKensin();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnPlan_Click(object sender, EventArgs e)
        {
        }

        private void btnBill_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormBill form = new FormBill();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnTrns_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormTrns form = new FormTrns();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnSet1_Click(object sender, EventArgs e)
        {
            // The value is captured before the options dialog opens, so confNumCstm runs again
            // only when the dialog changed cstm_keta.
            int k = ConfOpt.cstm_keta;
            if (!DbFunc.open())
            {
                return;
            }
            FormOptions form = new FormOptions();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            if (k != ConfOpt.cstm_keta)
            {
                ConfOpt.confNumCstm();
            }
            DbFunc.close();
        }

        private void btnMChng_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            // FormMchng and FormMchngOnsen use the same open/show/close pattern; only the form
            // class differs.
            FormMchng form = new FormMchng();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnMChngOnsen_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormMchngOnsen form = new FormMchngOnsen();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnNyukinEach_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormNyukinEach form = new FormNyukinEach();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnNyukinKoza_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormNyukinKoza form = new FormNyukinKoza();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnNyukinSyukin_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormNyukinSyukin form = new FormNyukinSyukin();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnZanList_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormZanList form = new FormZanList();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnPlanMod_Click(object sender, EventArgs e)
        {
        }

        private void btnToHandySet_Click(object sender, EventArgs e)
        {
        }

        private void btnToHandyData_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            // The mode string picks the data set: "kensin" for meter-reading data, matching the
            // button text, and "syukin" for collection data in the handler below.
            FormToHandyData form = new FormToHandyData("kensin");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnToHandyDataSyukin_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormToHandyData form = new FormToHandyData("syukin");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnFromHandy_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            // A second connection opens after the main one and closes before it, in reverse order,
            // after the dialog is disposed.
            DbFunc.open3();
            // The same form class serves meter-reading import here, collection import with
            // "syukin", and the rescue menu with "rescue".
            FormFromHandy form = new FormFromHandy("kensin");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close3();
            DbFunc.close();
        }

        private void btnFromHandySyukin_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            DbFunc.open3();
            FormFromHandy form = new FormFromHandy("syukin");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close3();
            DbFunc.close();
        }

        private void btnOtherPlan_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each rate menu and per-customer rate handler from here on (water, the second rate set
        /// and onsen) opens its own form class inside the same connection pattern.
        /// </summary>
        private void btnRateMenu_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormRateMenu form = new FormRateMenu();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnCstmRate_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormRateCstm form = new FormRateCstm();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnRateMenu2_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormRateMenu2 form = new FormRateMenu2();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnRateMenuOnsen_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormRateMenuOnsen form = new FormRateMenuOnsen();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnCstmRate2_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormRateCstm2 form = new FormRateCstm2();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnCstmRateOnsen_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormRateCstmOnsen form = new FormRateCstmOnsen();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnCommentAll_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormCommentAll form = new FormCommentAll();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnEachComment_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormCommentEach form = new FormCommentEach();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnSyugoHaiso_Click(object sender, EventArgs e)
        {
        }

        private void btnSyugoRoDateHenko_Click(object sender, EventArgs e)
        {
        }

        private void btnSyugoReg_Click(object sender, EventArgs e)
        {
        }

        private void btnSyugoMod_Click(object sender, EventArgs e)
        {
        }

        private void btnCstmReg_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            // The mode string "sinki" opens FormCstmReg for a new customer; btnCstmMod_Click
            // passes "henko" to the same form for changes.
            FormCstmReg form = new FormCstmReg("sinki");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnCstmMod_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }

            FormCstmReg form = new FormCstmReg("henko");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnDelMove_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormCstmMvRm form = new FormCstmMvRm();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnCstmPrint_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormCstmPrint form = new FormCstmPrint();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnPrintCstmList_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormCstmListPrint form = new FormCstmListPrint();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnBankReg_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormBankMenu form = new FormBankMenu();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnYagoTantoEtc_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormYagoTantoEtc form = new FormYagoTantoEtc();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnNyukinPlanMonth_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormNyukinPlanCstm form = new FormNyukinPlanCstm();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnBombReg_Click(object sender, EventArgs e)
        {
        }

        private void btnBombHistory_Click(object sender, EventArgs e)
        {
        }

        private void btnBombSearch_Click(object sender, EventArgs e)
        {
        }

        private void btnBombPrint_Click(object sender, EventArgs e)
        {
        }

        private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // float.Parse needs no fallback because the combo is a DropDownList, so its text is
            // always one of the items "9" to "14".
            formFontSize = float.Parse(toolStripComboBox1.Text);
            // ConfOpt.fontSize carries the size to code outside this form; child dialogs instead
            // receive this.Font when they are opened.
            ConfOpt.fontSize = formFontSize;
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", formFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // The menu strip and combo have their own Font set in the designer, so they do not
            // inherit the form's font and must be updated separately.
            this.menuStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", formFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripComboBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", formFontSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        }

        private void btnPrint4Hcenter_Click(object sender, EventArgs e)
        {
        }

        private void btnAddr4Cstm_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormAddressMenu form = new FormAddressMenu();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnPointHyo_Click(object sender, EventArgs e)
        {
        }

        private void btnKani_Click(object sender, EventArgs e)
        {
        }

        private void btnGenryoTyosei_Click(object sender, EventArgs e)
        {
        }

        private void btnNyukinPlanHenko_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormModRyokin form = new FormModRyokin();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closes this process's handle to the named mutex that Load created.
            mut.Close();
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Coordinates start at the page margin because the designer sets OriginAtMargins. In
            // the default Display unit for printer graphics, 745 by 393 is 7.45 by 3.93 inches.
            g.DrawRectangle(Pens.Black, 0, 0, 745, 393);
            g.DrawRectangle(Pens.Black, 39.3f, 39.3f, 393, 393);
        }

        private void データベース最適化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Called without DbFunc.open, unlike most handlers.
            MainFormSub.compressDb();
        }

        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This window's font is not passed on here, so the about box keeps its own.
            AboutBox1 fm = new AboutBox1();
            fm.ShowDialog();
        }

        private void バックアップToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Backup runs without opening the database, while restore below opens it around the
            // same form class in "restore" mode.
            FormBackup form = new FormBackup("backup");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
        }
        private void 復元ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormBackup form = new FormBackup("restore");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            // The search text is trimmed, so a string of spaces counts as blank and leaves the
            // previous results in the list.
            string s = textBox1.Text.Trim();
            // A blank search closes the connection opened above and returns. Opening is done
            // before the empty check.
            if (s == "")
            {
                DbFunc.close();
                return;
            }
            listBox1.Items.Clear();
            // Apostrophes are doubled so a name containing ' stays inside the string literal. Both
            // % wildcards match the text anywhere in the name: 山田 becomes like '%山田%'. Only rows
            // with cstmid above 0 are listed, in id order.
            DbFunc.cmd.CommandText = String.Format("select cstmid,name from {0} where cstmid>0 and name like '%{1}%' order by cstmid", "cstminfo", s.Replace("'", "''"));

            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                // Each entry is built from ConfOpt.numNameFmt with the id as argument 0 and the
                // name as argument 1.
                listBox1.Items.Add(String.Format(ConfOpt.numNameFmt, DbFunc.reader[0], DbFunc.reader[1]));
            }
            DbFunc.reader.Close();
            DbFunc.close();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            // Clears only the text box and the list; the database is not opened.
            textBox1.Text = "";
            listBox1.Items.Clear();
        }

        private void buttonJun_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormJun form = new FormJun();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void cSVファイルより取込ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormImport form = new FormImport();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void 目次ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file path is built from ConfOpt.workdir, not from the program folder.
            Help.ShowHelp(this, ConfOpt.workdir + @"/suido_help/index.html");
        }

        private void ライセンスキーの入力ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (LicenseCheck.ok)
            {
                // Once LicenseCheck.ok is set, the key form is never opened.
                MessageBox.Show("\n\n正式版です。\n\nライセンスキーの入力は不要です。\n\n");
            }
            else
            {
                FormLisence form = new FormLisence();
                form.Font = this.Font;
                form.ShowDialog();
                form.Dispose();
            }
        }

        private void レスキューモードToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            DbFunc.open3();
            // Rescue mode uses the same two-connection setup as the handy import handlers.
            FormFromHandy form = new FormFromHandy("rescue");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close3();
            DbFunc.close();
        }

        private void btnKekka_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormKekka form = new FormKekka();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void fDデータから取込ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            // The same result form is reached two ways: the button uses the parameterless
            // constructor, and this menu passes "import".
            FormKekka form = new FormKekka("import");
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnAreaReg_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormAreaMenu form = new FormAreaMenu();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnDelZdata_Click(object sender, EventArgs e)
        {
            // No database connection is opened for the LAN form.
            FormLAN form0 = new FormLAN("delZdata");
            form0.Font = this.Font;
            form0.ShowDialog();
            form0.Dispose();
            // Runs after the LAN dialog closes, whatever the user did there. GetFiles lists only
            // the top level, so every file directly in dataFromHandy/data is deleted and
            // subfolders are left alone.
            string[] files = Directory.GetFiles(ConfOpt.workdir + @"/dataFromHandy/data");
            foreach (string file in files)
            {
                File.Delete(file);
            }
        }

        private void btnFromFile_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormNyukinFromFile form = new FormNyukinFromFile();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void buttonCstmAtena_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormAtena form = new FormAtena();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }

        private void btnKyoekiHaisui_Click(object sender, EventArgs e)
        {
            if (!DbFunc.open())
            {
                return;
            }
            FormKyoeki form = new FormKyoeki();
            form.Font = this.Font;
            form.ShowDialog();
            form.Dispose();
            DbFunc.close();
        }
    }
}
