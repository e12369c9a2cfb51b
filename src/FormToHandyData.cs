/*
 * Builds the files a handheld device needs for meter reading ("kensin") or collection ("syukin"),
 * then writes them either under a drive letter where the device is mounted or into a local work
 * folder for LAN transfer. On load the form lists serial ports and restores saved options. In
 * meter-reading mode it also builds a grid of banks with editable transfer dates, plus one button
 * per bank group that copies the representative bank's date to the whole group. The transfer
 * button validates the customer ranges and the target, saves the dates to Mginko, then calls
 * mksetting4android and mkdata4handy. Fields such as zDrive, handyDataDir, byLAN, cstmrange and
 * fmt are set by the click handler and read by both writers, so the handler must run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

#pragma warning disable 0168 // warning cs0168: 例外 ex が宣言されましたが使用されませんでした
namespace csSuido
{
    public partial class FormToHandyData : Form
    {
        /// <summary>
        /// Reused by mkdata4handy for each query in turn. Every Fill goes into a fresh table, so
        /// after the run it holds only the last query's rows.
        /// </summary>
        private System.Data.DataTable dtbl;
        /// <summary>
        /// Drive letter without the colon. Paths are built as zDrive + a directory that starts with
        /// ":/", so "E" becomes "E:/zlpg2onsn/data/". For LAN, mkdata4handy sets this to "" so the
        /// directory alone forms a full local path.
        /// </summary>
        private string zDrive;
        /// <summary>
        /// cstm1..cstm6 hold three low/high customer-id pairs, trimmed and normalized by
        /// cstmRangChk. Only the first pair is required.
        /// </summary>
        private string cstm1;
        private string cstm2;
        private string cstm3;
        private string cstm4;
        private string cstm5;
        private string cstm6;
        /// <summary>
        /// SQL condition built in btnToHandy_Click from the pairs. For 100–200 plus 500–500 it
        /// becomes "(( cstmid between 100 and 200)  or (cstmid between  500 and 500)) ".
        /// </summary>
        private string cstmrange;
        /// <summary>
        /// Same condition with a "c." prefix, for the collection-mode queries that join cstminfo as
        /// c with data as d.
        /// </summary>
        private string cstmrange4syukin;
        /// <summary>
        /// First day of the entered month ("yyyy/MM/01"). othYM2 is the first day of the next
        /// month, in short date form.
        /// </summary>
        private string othYM1;
        private string othYM2;
        /// <summary>
        /// Mode given to the constructor. The code tests it for "kensin" and "syukin" to choose
        /// titles, queries and file fields.
        /// </summary>
        private string modelocal;
        private string tmpFile;
        private string tmpFile2;
        private string tmpFile3;
        /// <summary>
        /// Composite format string from ConfOpt.cstmidFmt, applied to a customer id. It is used
        /// both as the per-customer file name and as the id prefix in the list files.
        /// </summary>
        private string fmt;
        /// <summary>
        /// True when files go to ConfOpt.workdir + "/dataToHandy" instead of a mounted drive. byBT
        /// is set together with it for the "BT" choice.
        /// </summary>
        private bool byLAN;
        private bool byBT;
        /// <summary>
        /// The four control arrays are indexed by row position in Mginko ordered by id. Element 0
        /// is never filled, because the first row is skipped.
        /// </summary>
        private Label[] bankidL;
        private Label[] banknameL;
        private DateTimePicker[] trnsDP;
        private Label[] groupL;
        private Button[] kouikiB;
        private int cnt;
        /// <summary>
        /// These relative directories are appended after the drive letter. The "44" pair is a
        /// second layout, used when the first data directory is not found on the drive.
        /// </summary>
        private string handySetDir = ":/zlpg2onsn/script/cstmzed/";
        private string handyDataDir = ":/zlpg2onsn/data/";
        private string handySetDir44 = ":/Android/data/ken.quanetra/zlpg2onsn/script/cstmzed/";
        private string handyDataDir44 = ":/Android/data/ken.quanetra/zlpg2onsn/data/";
        /// <summary>
        /// Ranks in the selected range that have no row in Mryokinsyubetu. Any entry blocks the
        /// transfer.
        /// </summary>
        ArrayList al;

        /// <summary>
        /// The mode passed here decides the form title, whether the bank grid is built, and which
        /// queries mkdata4handy runs.
        /// </summary>
        public FormToHandyData(string mode)
        {
            InitializeComponent();
            this.modelocal = mode;
        }
        /// <summary>
        /// Saves the short-name checkbox as 1 or 0 through ConfOpt.saveTansyuku.
        /// FormToHandyData_Load reads it back through ConfOpt.getTansyuku.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {

            if (checkBox1.Checked) {
                ConfOpt.saveTansyuku(1);
            } else {
                ConfOpt.saveTansyuku(0);
            }

            Close();
        }

        private void FormToHandyData_Load(object sender, EventArgs e) {
            if (ConfOpt.getTansyuku() == 1) {
                checkBox1.Checked = true;
            } else {
                checkBox1.Checked = false;
            }
            // COMポート検出
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();//System.IO.Ports
            // Port names of four or more characters are added. If the fifth character is a
            // digit, five characters are kept ("COM12" stays "COM12"). Otherwise four are kept,
            // which drops any trailing text after a one-digit port such as "COM3".
            for (int i = 0; i < ports.Length; i++) {
                if (ports[i].Length >= 4) {
                    if (ports[i].Length > 4 && ports[i][4] >= '0' && ports[i][4] <= '9') {
                        ports[i] = ports[i].Substring(0, 5);
                    } else {
                        ports[i] = ports[i].Substring(0, 4);
                    }
                    this.comboBoxCom.Items.Add(ports[i]);
                }
            }
            // Restores the last COM port and drive choice. Selecting an item in comboBox1 can
            // raise comboBox1_SelectedIndexChanged, which shows or hides the LAN/BT hints.
            comboBoxCom.Text = ConfOpt.mCom;
            comboBox1.Text = ConfOpt.zdrive;
            // Keeps the first seven characters of today's short date. With a yyyy/MM/dd format
            // that is "yyyy/MM". btnToHandy_Click later turns it into othYM1.
            textBoxYM.Text = DateTime.Today.ToShortDateString().Substring(0,7);
            if (this.modelocal == "syukin"  ) {
                this.label1Titel.Text =  "集金用顧客データをハンディに転送します";
                this.label5other.Visible = false;
                this.textBoxYM.Visible = false;
            }

            fmt = ConfOpt.cstmidFmt;
            // Collection mode skips the bank grid entirely, so trnsDP stays null. btnToHandy_Click
            // reads trnsDP only in kensin mode.
            if (this.modelocal == "syukin") {
                this.labelTrnsDate.Visible = false;
            } else {
            // Sizes scale with MainForm.fwd, so the grid follows the width unit used elsewhere in
            // the program.
            int wLabelH = (int)(1.76 * MainForm.fwd);
            int wLabelN = (int)(10.55 * MainForm.fwd);
            int wTPickW = (int)(7.5 * MainForm.fwd);
            int wLabelT = (int)(1.01 * MainForm.fwd);
            int wButtonW = (int)(1.5 * MainForm.fwd);
            int wButtonH = (int)(15.0 * MainForm.fwd);
            // Grid columns from left to right: bank number, bank name, date picker, group number.
            // Each column starts 5 pixels after the previous one ends.
            int top = 10;
            int left1 = top;
            int left2 = left1 + wLabelH + 5;
            int left3 = left2 + wLabelN + 5;
            int left4 = left3 + wTPickW + 5;

            int top2 = 0;
            int spacing = 25;
            this.SuspendLayout();
            DbFunc.cmd.CommandText = "select count(*) from Mginko";
            // The arrays are sized to the full row count. The reader loop below skips row 0, so
            // index i is the row's position in id order. kouikiB_Click and btnToHandy_Click use
            // that index as the bank id.
            this.cnt = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            this.bankidL = new Label[this.cnt];
            this.banknameL = new Label[this.cnt];
            this.trnsDP = new DateTimePicker[this.cnt];
            this.groupL = new Label[this.cnt];
            DbFunc.cmd.CommandText = "select id,銀行名,振替日,kouiki,nokouiki from Mginko order by id " ;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read()) {
                // Row 0 is skipped, leaving element 0 of every array null.
                if (i != 0) {
                    this.bankidL[i] = new Label();
                    this.bankidL[i].Name = "bankidL" + i.ToString();
                    this.bankidL[i].Text = i.ToString();
                    this.bankidL[i].Size = new Size(wLabelH, wLabelT);
                    this.bankidL[i].TextAlign = ContentAlignment.MiddleRight;
                    this.bankidL[i].BorderStyle = BorderStyle.FixedSingle;

                    this.banknameL[i] = new Label();
                    this.banknameL[i].Name = "banknameL" + i.ToString();
                    this.banknameL[i].Text = DbFunc.reader["銀行名"].ToString();
                    this.banknameL[i].Size = new Size(wLabelN, wLabelT);
                    this.banknameL[i].BorderStyle = BorderStyle.FixedSingle;
                    this.banknameL[i].TextAlign = ContentAlignment.MiddleLeft;

                    this.trnsDP[i] = new DateTimePicker();
                    this.trnsDP[i].Name = "trnsDP" + i.ToString();
                    // The stored 振替日 text must parse as a date, or DateTime.Parse throws while the
                    // form loads.
                    this.trnsDP[i].Value = DateTime.Parse(DbFunc.reader["振替日"].ToString());
                    this.trnsDP[i].Size = new Size(wTPickW, wLabelT);

                    this.groupL[i] = new Label();
                    this.groupL[i].Name = "groupL" + i.ToString();
                    this.groupL[i].Text = DbFunc.reader["nokouiki"].ToString();
                    this.groupL[i].Size = new Size(wLabelH, wLabelT);
                    this.groupL[i].TextAlign = ContentAlignment.MiddleRight;
                    this.groupL[i].BorderStyle = BorderStyle.FixedSingle;

                    // kouiki "1" marks a group's representative bank, which is highlighted in
                    // yellow. groupL shows the group number from nokouiki.
                    if (DbFunc.reader["kouiki"].ToString() == "1") {
                        this.banknameL[i].BackColor = Color.Yellow;
                    }
                }
                i++;
            }

            DbFunc.reader.Close();
            for (i = 1; i < this.cnt; i++) {
                // Row i is placed at y = (i − 1) × 25, so row 1 sits at the top of panel5. With
                // spacing 25, row 3 lands at y = 50.
                this.bankidL[i].Location = new Point(left1, top2 + (i * spacing) - spacing);
                this.banknameL[i].Location = new Point(left2, top2 + (i * spacing) - spacing);
                this.trnsDP[i].Location = new Point(left3, top2 + (i * spacing) - spacing);
                this.groupL[i].Location = new Point(left4, top2 + (i * spacing) - spacing);
            }
            this.panel5.Controls.AddRange(this.bankidL);
            this.panel5.Controls.AddRange(this.banknameL);
            this.panel5.Controls.AddRange(this.trnsDP);
            this.panel5.Controls.AddRange(this.groupL);

            // Groups are counted for id > 0. Buttons use indexes 1..groupcnt, and element 0 stays
            // null.
            DbFunc.cmd.CommandText = "select count(*) from bankgroup where id >0";
            int groupcnt = int.Parse(DbFunc.cmd.ExecuteScalar().ToString());
            if(groupcnt > 0) {
                this.kouikiB = new Button[groupcnt + 1];
                for (i = 1; i <= groupcnt; i++) {
                    this.kouikiB[i] = new Button();
                    this.kouikiB[i].Name = "kouikiB" + i.ToString();
                    this.kouikiB[i].Text = string.Format("グループ {0} に代表の振替日を適用",i);
                    this.kouikiB[i].Size = new System.Drawing.Size(wButtonH+20, wButtonW);
                    this.kouikiB[i].Click += new System.EventHandler(this.kouikiB_Click);
                    // Buttons sit right of the grid at (wLabelN + wTPickW + 2·wLabelH) × 1.1,
                    // stacked 50 pixels apart starting at y = 10.
                    this.kouikiB[i].Location = new Point((int)(((wLabelN + wTPickW + wLabelH * 2)*1.1)), top + 50 * (i - 1));
                }
                this.panel5.Controls.AddRange(this.kouikiB);
            }
            this.ResumeLayout(false);
            // The caution label appears only when some group has more than one representative
            // bank.
            if (chkGroupDaihyoJuhuku(groupcnt)) {
                this.labelCautionGP.Visible = true;
            } else {
                this.labelCautionGP.Visible = false;
            }
            }
        }

        /// <summary>
        /// Runs one count per group, for groups 1..groupcnt. It returns true if any group has more
        /// than one Mginko row with kouiki=1. With no groups it returns false without querying.
        /// </summary>
        private bool chkGroupDaihyoJuhuku(int groupcnt) {
            bool ret = false;
            if (groupcnt == 0) {
                return ret;
            }
            for(int i = 1; i<= groupcnt; i++) {
                DbFunc.cmd.CommandText = "select count(*) from Mginko where kouiki=1 and nokouiki=" + i.ToString();
                if (int.Parse(DbFunc.cmd.ExecuteScalar().ToString()) > 1) {
                    ret = true;
                }
            }
            return ret;
        }

        private void kouikiB_Click(object sender, EventArgs e) {
            // The group number is taken from the button name set in Load, so "kouikiB3" gives "3".
            string kouikiNum = ((Button)sender).Name.Replace("kouikiB", "");
            int id = 0;
            DbFunc.cmd.CommandText = "select * from Mginko where kouiki=1 and nokouiki=" + int.Parse(kouikiNum).ToString();
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // If several representatives exist, the id of the last row read wins. If there are
            // none, id stays 0 and the method returns without changing anything.
            while (DbFunc.reader.Read()) {
                int.TryParse(DbFunc.reader["id"].ToString(), out id);
            }
            DbFunc.reader.Close();
            if (id == 0) {
                return;
            }
            // Uses the picker's displayed long-date text, not Value. "yyyy年m月d日" becomes
            // "yyyy/m/d", and anything past 10 characters is cut off before it is passed to
            // DbFunc.dbdate.
            string selTrnsDate = this.trnsDP[id].Text;
            selTrnsDate=selTrnsDate.Replace("年", "/").Replace("月", "/").Replace("日", "");
            if (selTrnsDate.Length > 10) {
                selTrnsDate = selTrnsDate.Substring(0, 10);
            }
            // Updates every bank whose nokouiki matches the group, the representative included.
            DbFunc.cmd.CommandText = "update Mginko set 振替日=" + DbFunc.dbdate(selTrnsDate) + " where nokouiki=" + int.Parse(kouikiNum).ToString();
            DbFunc.cmd.ExecuteNonQuery();
            System.Threading.Thread.Sleep(500);
            // 再表示
            DbFunc.cmd.CommandText = "select id,振替日,nokouiki from Mginko order by id ";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int i = 0;
            while (DbFunc.reader.Read()) {
                if (i != 0) {
                    // Only pickers of the clicked group are refreshed. It walks rows in id order
                    // and skips row 0, the same positions Load used.
                    if (DbFunc.reader["nokouiki"].ToString() == kouikiNum) {
                        this.trnsDP[i].Value = DateTime.Parse(DbFunc.reader["振替日"].ToString());
                    }
                }
                i++;
            }
            DbFunc.reader.Close();

        }

        /// <summary>
        /// Reads all six boxes. Both ends of the first range are required, and every non-empty
        /// value must parse as an int; the first failure shows a message and focuses that box. A
        /// half-filled optional pair is completed from its other end: 500 with an empty partner
        /// becomes 500–500. The normalized values are written back to the boxes.
        /// </summary>
        private bool cstmRangChk() {
            this.cstm1 = tBxCstm1.Text.Trim();
            this.cstm2 = tBxCstm2.Text.Trim();
            this.cstm3 = tBxCstm3.Text.Trim();
            this.cstm4 = tBxCstm4.Text.Trim();
            this.cstm5 = tBxCstm5.Text.Trim();
            this.cstm6 = tBxCstm6.Text.Trim();

            if (cstm1 == "" || cstm2 == "") {
                MessageBox.Show("顧客の範囲を指定してください");
                tBxCstm1.Focus();
                return false;
            }
            int tempint = 0;
            if (!int.TryParse(cstm1, out tempint)) {
                MessageBox.Show("数字で指定してください");
                this.tBxCstm1.Focus();
                return false;
            }
            if (!int.TryParse(cstm2, out tempint)) {
                MessageBox.Show("数字で指定してください");
                this.tBxCstm2.Focus();
                return false;
            }
            if (cstm3 != "" && ! int.TryParse(cstm3, out tempint)) {
                MessageBox.Show("数字で指定してください");
                this.tBxCstm3.Focus();
                return false;
            }
            if (cstm4 != "" && !int.TryParse(cstm4, out tempint)) {
                MessageBox.Show("数字で指定してください");
                this.tBxCstm4.Focus();
                return false;
            }
            if (cstm5 != "" && !int.TryParse(cstm5, out tempint)) {
                MessageBox.Show("数字で指定してください");
                this.tBxCstm5.Focus();
                return false;
            }
            if (cstm6 != "" && !int.TryParse(cstm6, out tempint)) {
                MessageBox.Show("数字で指定してください");
                this.tBxCstm6.Focus();
                return false;
            }
            if (cstm3 != "" && cstm4 == "") {
                cstm4 = cstm3;
            }
            if (cstm3 == "" && cstm4 != "") {
                cstm3 = cstm4;
            }
            if (cstm5 != "" && cstm6 == "") {
                cstm6 = cstm5;
            }
            if (cstm5 == "" && cstm6 != "") {
                cstm5 = cstm6;
            }
            tBxCstm1.Text = cstm1;
            tBxCstm2.Text = cstm2;
            tBxCstm3.Text = cstm3;
            tBxCstm4.Text = cstm4;
            tBxCstm5.Text = cstm5;
            tBxCstm6.Text = cstm6;

            return true;
        }

        private void btnToHandy_Click(object sender, EventArgs e) {

            this.zDrive = comboBox1.Text;
            this.byLAN = false;
            // The directories are reset on every press because an earlier press may have switched
            // to the "44" layout. mkdata4handy may also have replaced handyDataDir with the LAN
            // folder.
            this.handySetDir = ":/zlpg2onsn/script/cstmzed/";
            this.handyDataDir = ":/zlpg2onsn/data/";
            // LAN uses drive C only so the drive-root check below passes. The handheld-directory
            // check is skipped because byLAN is set.
            if (this.zDrive == "LAN") {
                this.byLAN = true;
                this.byBT = false;
                this.zDrive = "C";
            }
            if (this.zDrive == "BT") {
                this.byLAN = true;
                this.byBT = true;
                this.zDrive = "C";
                // The BT choice requires a COM port. It returns before any validation of the
                // ranges.
                if (comboBoxCom.Text == "") {
                    MessageBox.Show("COMポートを指定してください");
                    return;
                }
            }
            if (!cstmRangChk()) {
                return;
            }
            if (this.zDrive == "") {
                MessageBox.Show("転送先ドライブを指定してください");
                return;
            }
            if (!Directory.Exists(this.zDrive + ":/")) {
                MessageBox.Show("転送先ドライブの準備ができていません");
                return;
            }
            // For a real drive, tries the standard data directory first and then the Android
            // layout. The set and data directories are switched together so both files land in the
            // same layout.
            if (!this.byLAN && !Directory.Exists(this.zDrive + this.handyDataDir)) {
                if (Directory.Exists(this.zDrive + this.handyDataDir44)) {
                    this.handyDataDir = this.handyDataDir44;
                    this.handySetDir = this.handySetDir44;
                } else {
                    MessageBox.Show("ハンディ用ドライブが見つかりません");
                    return;
                }
            }
            if (modelocal == "kensin") {
                string oth = this.textBoxYM.Text;
                if (oth == "") {
                    MessageBox.Show("「その他」の年月を入力してください");
                    this.textBoxYM.Focus();
                    return;
                }
                // Keeps "yyyy/MM" from longer input. For "yyyy/MM", othYM1 is "yyyy/MM/01" and
                // othYM2 is the first of the following month.
                if (oth.Length > 7) {
                    oth = oth.Substring(0, 7);
                }
                this.othYM1 = oth + "/01";
                DateTime tmpDt;
                if (!DateTime.TryParse(this.othYM1, out tmpDt)) {
                    MessageBox.Show("「その他」の年月の入力ミスです");
                    this.textBoxYM.Focus();
                    return;
                }
                this.othYM2 = tmpDt.AddMonths(1).ToShortDateString();
                // Saves each picker back to Mginko, using its index as the bank id. The first 10
                // characters of Value.ToString() are taken as the date part, for example
                // "yyyy/MM/dd".
                for (int i = 1; i < this.cnt; i++) {
                    DbFunc.cmd.CommandText = string.Format("update Mginko set 振替日={0} where id={1}",DbFunc.dbdate(this.trnsDP[i].Value.ToString().Substring(0,10)),i);
                    DbFunc.cmd.ExecuteNonQuery();
                }
                ConfOpt.confBanks();    // 念のための処理 振替日の整合性
            } else {
                // Collection mode uses fixed month bounds instead of reading textBoxYM.
                this.othYM1 = "2000/01/01";
                this.othYM2 = "2000/02/01";
            }

            string allclear = "no";
            // LAN transfer empties the dataToHandy work folder first, so no customer files from an
            // earlier run remain. Drive transfer instead asks Yes/No/Cancel. "yes" makes
            // mkdata4handy delete the device's data files after copying them, and "cancel" stops
            // here, after the Mginko dates were already saved.
            if (this.byLAN) {
                string[] files = Directory.GetFiles(ConfOpt.workdir + "/dataToHandy");
                foreach (string tmpFile in files) {
                    System.IO.File.Delete(tmpFile);
                }
            } else {
                DialogYesNoCan d4allclear = new DialogYesNoCan();
                d4allclear.ShowDialog();
                switch (d4allclear.DialogResult) {
                    case DialogResult.Yes:
                        allclear = "yes";
                        break;
                    case DialogResult.No:
                        allclear = "no";
                        break;
                    case DialogResult.Cancel:
                        allclear = "cancel";
                        break;
                }
                d4allclear.Dispose();
                if (allclear == "cancel") {
                    return;
                }
            }
            // The button stays disabled until both writers finish, and is re-enabled at the end of
            // this handler.
            this.btnToHandy.Enabled = false;
            this.cstmrange = String.Format("(( cstmid between {0} and {1}) ", this.cstm1, this.cstm2);
            this.cstmrange4syukin = string.Format("(( c.cstmid between {0} and {1}) ", this.cstm1, this.cstm2);
            // Optional pairs are added only when both ends are set. cstmRangChk has already
            // completed half-filled pairs.
            if (cstm3 != "" && cstm4 != "") {
                this.cstmrange += string.Format(" or (cstmid between  {0} and {1})", this.cstm3, this.cstm4);
                this.cstmrange4syukin += string.Format(" or (c.cstmid between  {0} and {1})", this.cstm3, this.cstm4);
            }
            if (cstm5 != "" && cstm6 != "") {
                this.cstmrange += string.Format(" or (cstmid between  {0} and {1})", this.cstm5, this.cstm6);
                this.cstmrange4syukin += string.Format(" or (c.cstmid between  {0} and {1})", this.cstm5, this.cstm6);
            }
            this.cstmrange += ") ";
            this.cstmrange4syukin += ") ";


            // The settings file is written first. mksetting4android reports its own errors and
            // returns normally, so the data files are still produced.
            mksetting4android();
            int total = mkdata4handy(allclear);
            // mkdata4handy returns the number of customer records written, 0 when nothing matched,
            // or -1 when it stopped on an undefined rate type or a file it could not write.
            if (total == 0) {
                MessageBox.Show("\n\n\n　　　該当するデータはありませんでした。　　　\n\n\n");
            } else if (total != -1) {
                // LAN without BT opens FormLAN with the ranges as ints. An empty optional box
                // fails TryParse and is passed as 0.
                if (this.byLAN && !this.byBT) {
                    FormLAN frm = new FormLAN("tenso") { Font = this.Font };
                    int ct = 0;
                    int.TryParse(cstm1, out ct);
                    frm.cstm1 = ct;
                    int.TryParse(cstm2, out ct);
                    frm.cstm2 = ct;
                    int.TryParse(cstm3, out ct);
                    frm.cstm3 = ct;
                    int.TryParse(cstm4, out ct);
                    frm.cstm4 = ct;
                    int.TryParse(cstm5, out ct);
                    frm.cstm5 = ct;
                    int.TryParse(cstm6, out ct);
                    frm.cstm6 = ct;
                    frm.ShowDialog();
                    frm.Dispose();
                } else if (!this.byLAN || !this.byBT) {
                    MessageBox.Show("\n\n\n　　　転送しました　　　\n\n\n");
                }
            }

            this.progressBar1.Value = 0;
            this.btnToHandy.Enabled = true;
        }
        /// <summary>
        /// Writes one UTF-8 text file named "android", without a byte order mark. It holds
        /// comma-separated key lines with areas, staff, bank names and dates, option flags, tax and
        /// the three rate tables. It goes to handySetDir on the drive, or to the LAN work folder.
        /// </summary>
        private void mksetting4android() {
            StreamWriter uf = null;
            string[] abc = new string[6] { "", "A", "B", "C", "E", "F" };
            List<string> cArea = new List<string>();
            DbFunc.cmd.CommandText = "select headnum,name from Tarea order by headnum";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read()) {
                // Pads headnum to two digits, so area 5 named X becomes "05:X". All areas are
                // later written on one "area" line after their count.
                cArea.Add(string.Format(@"{0:D2}:{1}", DbFunc.reader["headnum"] , DbFunc.reader["name"]));
            }
            DbFunc.reader.Close();

            try {
                System.Text.Encoding enc = new System.Text.UTF8Encoding(false);
                string p = this.zDrive + this.handySetDir + "android";
                if (this.byLAN) {
                    p = ConfOpt.workdir + "/dataToHandy/android";
                }
                uf = new StreamWriter(p, false, enc);
                uf.WriteLine(@"");
                uf.WriteLine(string.Format(@"abc,{0},{1},{2},{3},{4}", abc[1], abc[2], abc[3], abc[4], abc[5]));
                uf.WriteLine(@"ranknameNum,101");
                // bankNum is the full length of ConfOpt.banks, including element 0, while the
                // kinyu and trnsDay lines cover indexes 1..Length−1.
                uf.WriteLine(string.Format(@"bankNum,{0}", ConfOpt.banks.Length));
                uf.Write(string.Format(@"area,{0}",cArea.Count));
                foreach (string tmpArea in cArea) {
                    uf.Write(@",{0}",tmpArea);
                }
                uf.WriteLine(@"");
                uf.Write("tanto");
                // Staff slots 1..9 are written in order, and empty slots are skipped, so the
                // written list can be shorter than nine.
                for (int j = 1; j < 10; j++) {
                    if (ConfOpt.tanto[j] == "") continue;
                    uf.Write("," + ConfOpt.tanto[j] );
                }
                uf.WriteLine("");
                uf.WriteLine(string.Format(@"yago,　,{0},{1},{2},{3},{4}", ConfOpt.yago[1], ConfOpt.yago[2], ConfOpt.yago[3], ConfOpt.yago[4], ConfOpt.yago[5]));

                for (int j = 1; j < ConfOpt.banks.Length; j++) {
                    uf.WriteLine(string.Format(@"kinyu,{0},{1}", j, ConfOpt.banks[j].bank_name));
                    // Characters 8–9 of a "yyyy/MM/dd" transfer date are the day.
                    uf.WriteLine(string.Format(@"trnsDay,{0},{1}", j, ConfOpt.banks[j].trnsDate.Substring(8, 2)));
                }

                uf.WriteLine(string.Format(@"bill_trns_omit,{0}", ConfOpt.bill_trns_omit));
                uf.WriteLine(string.Format(@"cstm_keta,{0}", ConfOpt.cstm_keta));
                uf.WriteLine(string.Format(@"enable4other,{0}", ConfOpt.enable4other));
                uf.WriteLine(string.Format(@"hold_trns_date,{0}", ConfOpt.hold_trns_date));
                uf.WriteLine(string.Format(@"next_mon_opt,{0}", ConfOpt.next_mon_opt));
                uf.WriteLine(string.Format(@"no_zan_koza,{0}", ConfOpt.no_zan_koza));
                uf.WriteLine(string.Format(@"pre_syohi_prn,{0}", ConfOpt.pre_syohi_prn));
                uf.WriteLine(string.Format(@"print_other,{0}", ConfOpt.print_other));
                uf.WriteLine(string.Format(@"round,{0}", ConfOpt.round10));
                uf.WriteLine(string.Format(@"round2,{0}", ConfOpt.round2));
                // The "G" rounding keys repeat the same values as round and round2.
                uf.WriteLine(string.Format(@"Ground,{0}", ConfOpt.round10));
                uf.WriteLine(string.Format(@"Ground2,{0}", ConfOpt.round2));
                uf.WriteLine(string.Format(@"ryokin_multi,{0}", ConfOpt.ryokin_multi));
                uf.WriteLine(string.Format(@"nyukin_plan_month_opt,{0}", ConfOpt.nyukin_plan_month));
                uf.WriteLine(string.Format(@"holiday,{0}", ConfOpt.holiday));
                uf.WriteLine(string.Format(@"print_point,{0}", ConfOpt.print_point));
                uf.WriteLine(string.Format(@"calc_point,{0}", ConfOpt.calc_point));
                uf.WriteLine(string.Format(@"per_point,{0}", ConfOpt.per_point));
                for (int j = 1; j < ConfOpt.banks.Length; j++) {
                    uf.WriteLine(string.Format(@"trnsDate,{0},{1}", j, ConfOpt.banks[j].trnsDate.Substring(0, 10).Replace('/','-')));
                    // Turns "MM/dd" into "M.dd", dropping a leading zero, and {1,5} right-aligns
                    // it. "05/07" becomes "5.07", written as " 5.07".
                    string tmpStr = ConfOpt.banks[j].trnsDate.Substring(5, 5).Replace('/', '.');
                    if (tmpStr.StartsWith("0")) {
                        tmpStr = tmpStr.Substring(1);
                    }
                    uf.WriteLine(string.Format(@"trnsDate_md,{0},{1,5}", j,tmpStr));
                }
                uf.WriteLine(string.Format(@"tax,{0:F2}", ConfOpt.tax));

                for (int j = 0; j < CalcRate.rankname.Length; j++) {
                    uf.WriteLine(string.Format(@"rankname,{0},{1}", j, CalcRate.rankname[j]));
                    uf.WriteLine(string.Format(@"kihon,{0},{1:F2}", j, CalcRate.kihon[j]));
                    uf.WriteLine(string.Format(@"each_round,{0},{1}", j, CalcRate.round10[j]));
                    uf.WriteLine(string.Format(@"each_round2,{0},{1}", j, CalcRate.round2[j]));
                    // maxTanka is the last index in 0..19 where rateAry holds −1. If the only −1
                    // is at index 3, tanka writes tankaAry[1..3] and rate_ary writes
                    // rateAry[0..2]. With no −1 both lines carry a count of 0 and no values.
                    int maxTanka = 0;
                    for (int i = 0; i < 20; i++) {
                        if (CalcRate.rateAry[j, i] == -1) {
                            maxTanka = i;
                        }
                    }
                    uf.Write(@"tanka,{0},{1}", j, maxTanka);
                    for (int i = 1; i <= maxTanka; i++) {
                        uf.Write(string.Format(@",{0:F2}", CalcRate.tankaAry[j, i]));
                    }
                    uf.WriteLine(@"");

                    uf.Write(@"rate_ary,{0},{1}", j, maxTanka);
                    for (int i = 0; i < maxTanka; i++) {
                        uf.Write(string.Format(@",{0:F1}", CalcRate.rateAry[j, i]));
                    }
                    uf.WriteLine(@"");
                }
                // Same layout as the loop above, for CalcRate2, with every key prefixed by "G".
                for (int j = 0; j < CalcRate2.rankname.Length; j++) {
                    uf.WriteLine(string.Format(@"Grankname,{0},{1}", j, CalcRate2.rankname[j]));
                    uf.WriteLine(string.Format(@"Gkihon,{0},{1:F2}", j, CalcRate2.kihon[j]));
                    uf.WriteLine(string.Format(@"Geach_round,{0},{1}", j, CalcRate2.round10[j]));
                    uf.WriteLine(string.Format(@"Geach_round2,{0},{1}", j, CalcRate2.round2[j]));
                    int maxTanka = 0;
                    for (int i = 0; i < 20; i++) {
                        if (CalcRate2.rateAry[j, i] == -1) {
                            maxTanka = i;
                        }
                    }
                    uf.Write(@"Gtanka,{0},{1}", j, maxTanka);
                    for (int i = 1; i <= maxTanka; i++) {
                        uf.Write(string.Format(@",{0:F2}", CalcRate2.tankaAry[j, i]));
                    }
                    uf.WriteLine(@"");
                    uf.Write(@"Grate_ary,{0},{1}", j, maxTanka);
                    for (int i = 0; i < maxTanka; i++) {
                        uf.Write(string.Format(@",{0:F1}", CalcRate2.rateAry[j, i]));
                    }
                    uf.WriteLine(@"");
                }
                // Same layout again, for CalcRateOnsen, with every key suffixed by "Onsen".
                for (int j = 0; j < CalcRateOnsen.rankname.Length; j++) {
                    uf.WriteLine(string.Format(@"ranknameOnsen,{0},{1}", j, CalcRateOnsen.rankname[j]));
                    uf.WriteLine(string.Format(@"kihonOnsen,{0},{1:F2}", j, CalcRateOnsen.kihon[j]));
                    uf.WriteLine(string.Format(@"each_roundOnsen,{0},{1}", j, CalcRateOnsen.round10[j]));
                    uf.WriteLine(string.Format(@"each_round2Onsen,{0},{1}", j, CalcRateOnsen.round2[j]));
                    int maxTanka = 0;
                    for (int i = 0; i < 20; i++) {
                        if (CalcRateOnsen.rateAry[j, i] == -1) {
                            maxTanka = i;
                        }
                    }
                    uf.Write(@"tankaOnsen,{0},{1}", j, maxTanka);
                    for (int i = 1; i <= maxTanka; i++) {
                        uf.Write(string.Format(@",{0:F2}", CalcRateOnsen.tankaAry[j, i]));
                    }
                    uf.WriteLine(@"");
                    uf.Write(@"rate_aryOnsen,{0},{1}", j, maxTanka);
                    for (int i = 0; i < maxTanka; i++) {
                        uf.Write(string.Format(@",{0:F1}", CalcRateOnsen.rateAry[j, i]));
                    }
                    uf.WriteLine(@"");
                }

            } catch (Exception ex2) {
                // The failure is shown but not rethrown, so btnToHandy_Click goes on to
                // mkdata4handy. The finally block closes whatever part of the file was written.
                MessageBox.Show("設定ファイルの転送に失敗しました");
                MessageBox.Show(ex2.Message);
            } finally {
                if (uf != null) {
                    uf.Close();
                }
            }
        }

        /// <summary>
        /// Produces the data files in a fixed order. It backs up the device's files, refuses ranks
        /// without a rate type, then writes mode.utf, comment.utf, cstmlist.utf, cstmname.utf,
        /// num_name.utf, an empty otherItem.utf, and one file per customer. It returns the row
        /// count of the last query, 0 when nothing matched, or −1 after showing an error.
        /// </summary>
        private int mkdata4handy(string allclear) {

            string sqlcmd = "";
            StreamWriter uf = null;
            StreamReader sr = null;
            if (this.byLAN) {
                // With an empty drive, every path below becomes workdir + "/dataToHandy/" + file.
                this.zDrive = "";
                this.handyDataDir = ConfOpt.workdir + "/dataToHandy/";
            }

            // handyから回収したファイルをまずdataTmpディレクトリにコピー
            // OKなら削除で続行
            if (!this.byLAN) {
                string[] files = Directory.GetFiles(this.zDrive + this.handyDataDir);
                foreach (string tmpFile in files) {
                    string file = Path.GetFileName(tmpFile);
                    // Every file in the device's data directory is copied into handyDataTmp,
                    // overwriting same-named copies. Originals are deleted only when the user
                    // chose Yes.
                    System.IO.File.Copy(this.zDrive + this.handyDataDir + file, ConfOpt.workdir + "/handyDataTmp/" + file, true);
                    if (allclear == "yes") {
                        System.IO.File.Delete(this.zDrive + this.handyDataDir + file);
                    }
                }
            }
            // Only active customers (heisen=0) in the selected ranges are checked.
            sqlcmd = "select distinct rank from cstminfo where cstmid>0 and  " + cstmrange + " and heisen=0 order by rank";
            this.dtbl = new DataTable();
            DbFunc.createAdapter(sqlcmd);
            DbFunc.adpt.Fill(this.dtbl);

            int row = 0;
            this.al = new ArrayList();
            for (row = 0; row < dtbl.Rows.Count; row++) {
                DbFunc.cmd.CommandText = "select 料金種別 from Mryokinsyubetu where rank=" + dtbl.Rows[row]["rank"];
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                // The result of Read is not checked. When a rank has no Mryokinsyubetu row,
                // reading the column throws, and the catch records that rank in al.
                DbFunc.reader.Read();

                try {
                    DbFunc.reader["料金種別"].ToString();
                } catch (Exception) {
                    this.al.Add(dtbl.Rows[row]["rank"].ToString());
                }
                DbFunc.reader.Close();
            }
            string alrank = "";
            foreach(string s in al) {
                // Lists every affected customer as "id:name", one per line, in reading order, for
                // the message below.
                DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid>0 and  " + cstmrange + " and  rank=" + s + " order by kensinjun, cstmid ";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                while (DbFunc.reader.Read()) {
                    alrank += string.Format("{0}:{1}\n", DbFunc.reader["cstmid"], DbFunc.reader["name"]);
                }
                DbFunc.reader.Close();
            }
            // If any rank is undefined, the affected customers are listed and nothing more is
            // written.
            if (al.Count > 0) {
                MessageBox.Show("以下の水道料金種別が未定義です\n\n転送できません\n" + alrank);
                return -1;
            }
            uf = null;
            try {
                this.tmpFile2 = this.zDrive + this.handyDataDir + "mode.utf";
                uf = new StreamWriter(this.tmpFile2, false, new System.Text.UTF8Encoding(false));
                // mode.utf holds a single line with the mode string.
                uf.WriteLine("{0}", this.modelocal);

            } catch (Exception iex6) {
                MessageBox.Show("データの転送に失敗しました\n\n" + iex6.Message);
                return -1;
            } finally {
                if (uf != null) {
                    uf.Close();
                }
            }
            uf = null;
            // コメント編集
            sqlcmd = "select * from comment where cstmid>0 and  " + cstmrange + "  order by cstmid;";
            this.dtbl = new DataTable();
            DbFunc.createAdapter(sqlcmd);
            DbFunc.adpt.Fill(this.dtbl);
            // comment.utf is written only when set/comment_all exists. Shared lines come first
            // with a "common\t " prefix, then each customer's comment as the formatted id, "\t "
            // and the text. The shared file is read with Encoding.Default, while output is UTF-8.
            if (File.Exists(ConfOpt.workdir + "/set/comment_all")) {
                this.tmpFile = this.zDrive + this.handyDataDir + "comment.utf";
                try {
                    uf = new StreamWriter(this.tmpFile, false, new System.Text.UTF8Encoding(false));
                    sr = new StreamReader(ConfOpt.workdir + "/set/comment_all", Encoding.Default);
                    while (!sr.EndOfStream) {
                        uf.WriteLine("common" + "\t " + "{0}", sr.ReadLine());
                    }
                    for (row = 0; row < dtbl.Rows.Count; row++) {
                        uf.Write(fmt, dtbl.Rows[row]["cstmid"]);
                        uf.WriteLine("\t " + "{0}", dtbl.Rows[row]["comment"]);
                    }
                } catch (Exception iex7) {
                    MessageBox.Show("データの転送に失敗しました\n\n" + iex7.Message);
                    return -1;
                } finally {
                    if (uf != null) {
                        uf.Close();
                    }
                    if (sr != null) {
                        sr.Close();
                    }
                }
            }
            uf = null;
            sr = null;
            if (modelocal == "kensin") {
                sqlcmd = "select * from cstminfo where  cstmid>0 and  " + cstmrange + " and heisen=0 order by kensinjun, cstmid";
            } else if (modelocal == "syukin") {
                // Collection mode takes only customers without an account transfer (koza=0) whose
                // latest data row (lastflag=1) has 集金額 0 and nyukin_plan above 0.
                sqlcmd = "select c.* from cstminfo c , data d " +
                    " where  c.cstmid>0 and c.heisen=0 " +
                    " and  " + cstmrange4syukin +
                    " and d.lastflag=1  and c.cstmid=d.cstmid " +
                    " and c.koza=0 " +
                    " and d.集金額=0 " +
                    " and d.nyukin_plan > 0 " +
                    " order by c.kensinjun, c.cstmid";
            }
            this.dtbl = new DataTable();
            DbFunc.createAdapter(sqlcmd);
            DbFunc.adpt.Fill(this.dtbl);
            this.tmpFile = this.zDrive + this.handyDataDir + "cstmlist.utf";
            try {
                uf = new StreamWriter(this.tmpFile, false, new System.Text.UTF8Encoding(false));
                for (row = 0; row < dtbl.Rows.Count; row++) {
                    // Four of the twelve fields after the id are fixed at "0". The other eight
                    // come from cstminfo, in the order listed.
                    string emi = "0";
                    string ebi = "0";
                    string ryugo = "0";
                    string motiProperty = "0";
                    uf.Write(fmt, dtbl.Rows[row]["cstmid"]);
                    uf.WriteLine(",{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}",
                        dtbl.Rows[row]["koza"],
                        dtbl.Rows[row]["rank"],
                        emi,
                        dtbl.Rows[row]["no_zan"],
                        ebi,
                        ryugo,
                        motiProperty,
                        dtbl.Rows[row]["each_prn_point"],
                        dtbl.Rows[row]["meterNo"],
                        dtbl.Rows[row]["rank2"],
                        dtbl.Rows[row]["meterNoOnsen"],
                        dtbl.Rows[row]["rankOnsen"]);
                }
            } catch (Exception iex8) {
                MessageBox.Show("データの転送に失敗しました\n\n" + iex8.Message);
                return -1;
            } finally {
                if (uf != null) {
                    uf.Close();
                }
            }
            uf = null;
            // 顧客名編集
            try {
                this.tmpFile = this.zDrive + this.handyDataDir + "cstmname.utf";
                uf = new StreamWriter(this.tmpFile, false, new System.Text.UTF8Encoding(false));
                for (row = 0; row < dtbl.Rows.Count; row++) {
                    uf.Write(fmt, dtbl.Rows[row]["cstmid"]);
                    // Commas inside a name become "、", so each line keeps exactly two
                    // comma-separated fields.
                    uf.WriteLine(",{0}", dtbl.Rows[row]["name"].ToString().Replace(',', '、'));
                }
            } catch (Exception iex9) {
                MessageBox.Show("データの転送に失敗しました\n\n" + iex9.Message);
                return -1;
            } finally {
                if (uf != null) {
                    uf.Close();
                }
            }
            uf = null;
            // 顧客名編集
            try {
                this.tmpFile = this.zDrive + this.handyDataDir + "num_name.utf";
                uf = new StreamWriter(this.tmpFile, false, new System.Text.UTF8Encoding(false));
                for (row = 0; row < dtbl.Rows.Count; row++) {
                    string furi = "　";
                    // A mark of "振" means koza is not "0". Other customers get a full-width space,
                    // so names line up after the ":".
                    if (dtbl.Rows[row]["koza"].ToString() != "0") {
                        furi = "振";
                    }
                    uf.Write(fmt, dtbl.Rows[row]["cstmid"]);
                    uf.WriteLine(":{0} {1}", furi, dtbl.Rows[row]["name"].ToString().Replace(',', '、'));
                }
            } catch (Exception iex9) {
                MessageBox.Show("データの転送に失敗しました\n\n" + iex9.Message);
                return -1;
            } finally {
                if (uf != null) {
                    uf.Close();
                }
            }

            // その他編集ダミー　下位互換のためのみ
            uf = null;
            try {
                this.tmpFile = this.zDrive + this.handyDataDir + "otherItem.utf";
                // Opening and closing the writer leaves an empty otherItem.utf, replacing any
                // earlier content.
                uf = new StreamWriter(this.tmpFile, false, new System.Text.UTF8Encoding(false));
            } catch (Exception iex20) {
                MessageBox.Show("データの転送に失敗しました\n\n" + iex20.Message);
                return -1;
            } finally {
                if (uf != null) {
                    uf.Close();
                }
            }
            uf = null;

            // 検針データ編集


            if (modelocal == "kensin") {
                // Reads the latest data row (lastflag=1) of each customer in range. Collection
                // mode applies the same account and amount filters as the customer list.
                sqlcmd = "select * from data where lastflag=1 and cstmid > 0  and " + cstmrange + " order by cstmid;";
            } else if (modelocal == "syukin") {
                sqlcmd = "select d.* from data d , cstminfo c " +
                   " where d.lastflag=1 " +
                   " and d.cstmid > 0 " +
                   " and " + cstmrange4syukin +
                   " and d.集金額=0 " +
                   " and d.nyukin_plan>0 " +
                   " and c.cstmid=d.cstmid " +
                   " and c.koza=0 " +
                   " order by d.cstmid;";
            }
            this.dtbl = new DataTable();
            DbFunc.createAdapter(sqlcmd);
            DbFunc.adpt.Fill(this.dtbl);
            for (row = 0; row < dtbl.Rows.Count; row++) {
                // Each customer gets one line of 55 comma-separated fields. Empty strings keep the
                // positions of fields that are not sent.
                string[] arr = new string[55];
                // A "yyyy/MM/dd..." meter-reading date becomes "yyyy.MM.dd".
                arr[0] = dtbl.Rows[row]["検針日"].ToString().Substring(0, 10).Replace('/', '.');
                arr[1] = string.Format("{0:F1}", dtbl.Rows[row]["指針"]);
                arr[2] = dtbl.Rows[row]["消費量"].ToString();
                arr[3] = "";
                arr[4] = dtbl.Rows[row]["料金"].ToString();
                arr[5] = "";
                arr[6] = "";
                arr[7] = "";
                arr[8] = "";
                arr[9] = "";
                arr[10] = "";
                arr[11] = string.Format("{0:F1}", dtbl.Rows[row]["切指針"]);
                arr[12] = "";
                arr[13] = dtbl.Rows[row]["前月残"].ToString();
                arr[14] = dtbl.Rows[row]["前検針日"].ToString();
                arr[15] = dtbl.Rows[row]["期間"].ToString();
                arr[16] = string.Format("{0:F1}", dtbl.Rows[row]["前指針"]);
                if (dtbl.Rows[row]["集金日"].ToString() != "") {
                    // Characters 5–9 of a "yyyy/MM/dd" value give "MM/dd". Empty dates stay empty
                    // instead of being cut.
                    arr[17] = dtbl.Rows[row]["集金日"].ToString().Substring(5, 5);
                } else {
                    arr[17] = "";
                }
                arr[18] = dtbl.Rows[row]["集金額"].ToString();
                if (dtbl.Rows[row]["振替日"].ToString() != "") {
                    arr[19] = dtbl.Rows[row]["振替日"].ToString().Substring(5, 5);
                } else {
                    arr[19] = "";
                }
                arr[20] = dtbl.Rows[row]["振替額"].ToString();
                arr[21] = dtbl.Rows[row]["差引残"].ToString();
                // Meter-reading mode sends the three issued/read flags blank. Collection mode
                // sends the stored values.
                if (modelocal == "kensin") {
                    arr[22] = "";
                    arr[23] = "";
                    arr[24] = "";
                } else {
                    arr[22] = dtbl.Rows[row]["請求発行済"].ToString();
                    arr[23] = dtbl.Rows[row]["領収発行済"].ToString();
                    arr[24] = dtbl.Rows[row]["検針済"].ToString();
                }
                arr[25] = "0";
                if (dtbl.Rows[row]["交換日"].ToString() != "") {
                    arr[26] = dtbl.Rows[row]["交換日"].ToString().Substring(0, 10);
                } else {
                    arr[26] = "";
                }
                if (dtbl.Rows[row]["前検針日4chng"].ToString() != "") {
                    arr[27] = dtbl.Rows[row]["前検針日4chng"].ToString().Substring(0, 10);
                } else {
                    arr[27] = "";
                }
                arr[28] = string.Format("{0:F1}", dtbl.Rows[row]["旧前指針"]);
                arr[29] = string.Format("{0:F1}", dtbl.Rows[row]["旧指針"]);
                arr[30] = string.Format("{0:F1}", dtbl.Rows[row]["新指針"]);
                arr[31] = string.Format("{0:F1}", dtbl.Rows[row]["旧消費量"]);
                arr[32] = dtbl.Rows[row]["chng"].ToString();
                arr[33] = dtbl.Rows[row]["振替済日"].ToString();
                arr[34] = dtbl.Rows[row]["振替済額"].ToString();
                arr[35] = "";
                arr[36] = dtbl.Rows[row]["oth1"].ToString();
                arr[37] = dtbl.Rows[row]["oth2"].ToString();
                arr[38] = dtbl.Rows[row]["oth3"].ToString();
                arr[39] = dtbl.Rows[row]["oth4"].ToString();
                arr[40] = dtbl.Rows[row]["point"].ToString();
                arr[41] = dtbl.Rows[row]["addPt"].ToString();//ポイント予約情報
                arr[42] = dtbl.Rows[row]["point"].ToString();
                arr[43] = dtbl.Rows[row]["gesui"].ToString();
                arr[44] = string.Format("{0:F1}", dtbl.Rows[row]["指針温泉"]);
                arr[45] = dtbl.Rows[row]["消費量温泉"].ToString();
                arr[46] = dtbl.Rows[row]["料金温泉"].ToString();
                arr[47] = string.Format("{0:F1}", dtbl.Rows[row]["前指針温泉"]);
                if (dtbl.Rows[row]["交換日温泉"].ToString() != "") {
                    arr[48] = dtbl.Rows[row]["交換日温泉"].ToString().Substring(0, 10);
                } else {
                    arr[48] = "";
                }
                if (dtbl.Rows[row]["前検針日4chng温泉"].ToString() != "") {
                    arr[49] = dtbl.Rows[row]["前検針日4chng温泉"].ToString().Substring(0, 10);
                } else {
                    arr[49] = "";
                }
                arr[50] = string.Format("{0:F1}", dtbl.Rows[row]["旧前指針温泉"]);
                arr[51] = string.Format("{0:F1}", dtbl.Rows[row]["旧指針温泉"]);
                arr[52] = string.Format("{0:F1}", dtbl.Rows[row]["新指針温泉"]);
                arr[53] = string.Format("{0:F1}", dtbl.Rows[row]["旧消費量温泉"]);
                // The hot-spring meter change flag is passed on only when it equals "chngOnsen".
                // Any other value is sent as "0".
                if (dtbl.Rows[row]["chngOnsen"].ToString() == "chngOnsen") {
                    arr[54] = dtbl.Rows[row]["chngOnsen"].ToString();
                } else {
                    arr[54] = "0";
                }
                string tmpFileName = string.Format(fmt, dtbl.Rows[row]["cstmid"]);
                uf = null;
                try {
                    // The per-customer file is named with fmt applied to the id. Unlike the list
                    // files, it is written with Encoding.Default.
                    uf = new StreamWriter(this.zDrive + this.handyDataDir + tmpFileName, false, System.Text.Encoding.Default);
                    uf.WriteLine(string.Join(",", arr));
                } catch (Exception ex12) {
                    MessageBox.Show("データの転送に失敗しました\n\n" + ex12.Message);
                    return -1;
                } finally {
                    if (uf != null) {
                        uf.Close();
                    }
                }
                continue;
            }
            // This counts rows from the data query, not from the customer list. Customers without
            // a latest data row are not counted, and with none the caller reports that nothing
            // matched.
            return dtbl.Rows.Count;
        }


        /// <summary>
        /// Shared by all text boxes. Enter moves focus to the next control in tab order, wrapping
        /// around at the end.
        /// </summary>
        private void tBxCstm1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        /// <summary>
        /// Marks the Enter character as handled, so the text box does not process it after KeyDown
        /// has moved focus.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == '\r') {
                e.Handled = true;
            }
        }


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            // LAN shows the LAN size hint and hides the COM port. "BT" shows the COM port and the
            // BT hint. Any drive letter hides both.
            if (this.comboBox1.Text == "LAN") {
                this.labelBT.Visible = false;
                this.labelBTCaution.Text = "LAN 接続での転送は、500人\r\n程度までが限度です。";
                this.labelBTCaution.Visible = true;
                this.comboBoxCom.Visible = false;
                this.progressBar1.Visible = false;
            } else if (this.comboBox1.Text == "BT") {
                this.labelBT.Visible = true;
                this.labelBTCaution.Text = "BT 接続での転送は、300人\r\n程度までが限度です。";
                this.labelBTCaution.Visible = true;
                this.comboBoxCom.Visible = true;
                this.progressBar1.Visible = false;
            } else {
                this.labelBT.Visible = false;
                this.labelBTCaution.Visible = false;
                this.comboBoxCom.Visible = false;
            }
        }

        private void comboBoxCom_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the chosen port in ConfOpt.mCom as soon as it changes. Load restores the box
            // from that value.
            ConfOpt.mCom = this.comboBoxCom.Text;
        }


    }
}
