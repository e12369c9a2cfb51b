/*
 * Imports per-customer files from a handheld terminal in the mode given to the constructor:
 * "syukin" saves collected payments, and every other mode, "rescue" included, saves readings in
 * takeIn. btnStart picks the source folder: a drive letter, the LAN folder, or handyDataTmp for
 * rescue. BT instead opens a serial port, writes each received line as a file into the LAN folder,
 * and runs takeIn when the "end" line arrives. takeIn hands each all-digit-named file to
 * FormKensin.saveFromHandy or FormNyukinEach.nyukin, counts the successes and lists the numbers it
 * can't match.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// ハンディの検針結果（kensin）・集金結果（syukin）の一括取込。rescue は handyDataTmp に退避した
    /// 検針結果を取り込む。ファイルは FormToHandyData が送った 55 項目の形で、ハンディが値を入れて返す。
    /// </summary>
    public partial class FormFromHandy : Form
    {
        private string modelocal;
        private SerialPortProcessor sp;
        /// <summary>
        /// BT receive writes into this folder, and LAN import reads from it.
        /// </summary>
        private string inDir = ConfOpt.workdir + "/dataFromHandy/data/";

        public FormFromHandy(string mode)
        {
            InitializeComponent();
            this.modelocal = mode;
        }

        private void FormFromHandy_Load(object sender, EventArgs e)
        {
            if (modelocal == "syukin") {
                this.label1Titel.Text = "ハンディの集金結果を取り込みます";
            } else if (modelocal == "rescue") {
                this.label1Titel.Text = "レスキューモード：前回の転送時に退避した検針結果を取り込みます";
                this.labelSrc.Visible = false;
                this.comboBox1.Visible = false;
            }
            // Both choices start from the values saved in ConfOpt.
            comboBoxCom.Text = ConfOpt.mCom;
            comboBox1.Text = ConfOpt.zdrive;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The COM port box matters only for BT.
            this.comboBoxCom.Visible = this.comboBox1.Text == "BT";
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // This default drive path, such as "E:/zlpg2onsn/data/" for E, is replaced for rescue
            // and LAN and is never used for BT.
            string dir = comboBox1.Text + ":/zlpg2onsn/data/";
            if (modelocal == "rescue") {
                dir = ConfOpt.workdir + "/handyDataTmp/";
            } else if (comboBox1.Text == "LAN") {
                dir = inDir;
            } else if (comboBox1.Text == "BT") {
                receiveBT();
                // Nothing is imported here; takeIn runs later, when the "end" line arrives.
                return;
            } else if (!Directory.Exists(dir)) {
                dir = comboBox1.Text + ":/Android/data/ken.quanetra/zlpg2onsn/data/";
                if (!Directory.Exists(dir)) {
                    MessageBox.Show("ハンディ用ドライブが見つかりません");
                    return;
                }
            }
            takeIn(dir);
        }

        /// <summary>
        /// BT: COM ポートで受けた1行を1ファイルとして dataFromHandy/data に書く。"end" の行で受信を終えて取り込む。
        /// </summary>
        private void receiveBT()
        {
            if (comboBoxCom.Text == "") {
                MessageBox.Show("COMポートを指定してください");
                return;
            }
            ConfOpt.mCom = comboBoxCom.Text;
            sp = new SerialPortProcessor { PortName = ConfOpt.mCom, BaudRate = 9600, Parity = Parity.None, DataBits = 8, StopBits = StopBits.One };
            sp.DataReceived += (line) => {
                string name = ProtocolEncoder.GetFileNameFromStreamText(line);
                if (name == "end") {
                    // Closing the port, re-enabling the button and importing run through
                    // BeginInvoke, so they execute on the form's thread.
                    BeginInvoke((Action)(() => { sp.Close(); btnStart.Enabled = true; takeIn(inDir); }));
                } else {
                    // Every line other than the end marker becomes one file, named by the name it
                    // carries.
                    MyFileIO.WriteFile(inDir + name, ProtocolEncoder.GetDataFromStreamText(line));
                }
            };
            if (!sp.Start()) {
                MessageBox.Show("COMポートを開けません");
                return;
            }
            // The button stays disabled until the end line, so a second port can't be opened
            // meanwhile.
            btnStart.Enabled = false;
            labelResult.Text = "ハンディからの送信を待っています";
        }

        /// <summary>
        /// 顧客番号の名前のファイルを順に読み、kensin は最新行より新しい検針日のものを FormKensin と同じく
        /// 新しい検針として、syukin は集金額のあるものを FormNyukinEach と同じく入金として保存する。
        /// 最新行のない顧客のファイルは一覧に出す。
        /// </summary>
        private void takeIn(string dir)
        {
            int cnt = 0;
            listBox1.Items.Clear();
            FormKensin fk = new FormKensin();
            FormNyukinEach fn = new FormNyukinEach();
            string[] files = Directory.GetFiles(dir);
            // Sorting makes the files load in name order.
            Array.Sort(files);
            foreach (string file in files) {
                string id = Path.GetFileName(file);
                // Files whose names are not all digits are skipped, since the name is used as the
                // customer number.
                if (!Regex.IsMatch(id, @"^\d+$")) {
                    continue;
                }
                // The trailing line break is trimmed so the last field carries no CR or LF.
                string[] f = File.ReadAllText(file, Encoding.Default).TrimEnd('\r', '\n').Split(',');
                DbFunc.cmd3.CommandText = "select 検針日 from data where lastflag=1 and cstmid=?";
                DbFunc.cmd3.Parameters.Clear();
                DbFunc.cmd3.Parameters.AddWithValue("?", id);
                object last = DbFunc.cmd3.ExecuteScalar();
                DbFunc.cmd3.Parameters.Clear();
                // A customer without a lastflag=1 row, or missing from ConfOpt.cstmNums, is listed
                // instead of saved.
                if (last == null || Array.IndexOf(ConfOpt.cstmNums, id) < 0) {
                    listBox1.Items.Add(id);
                } else if (modelocal == "syukin") {
                    int gaku = 0;
                    int.TryParse(f[18], out gaku);
                    // Only a positive amount (field 18) with a non-empty collection date (field
                    // 17) is saved as a payment.
                    if (gaku > 0 && f[17] != "") {
                        // 集金日は 'MM/dd' で届く。今日より後になるなら前年のもの
                        DateTime d = DateTime.Parse(DateTime.Today.Year + "/" + f[17]);
                        // A month and day later than today are taken to be from last year, as when
                        // a December collection is read in January.
                        if (d > DateTime.Today) {
                            d = d.AddYears(-1);
                        }
                        if (fn.nyukin(id, false, d.ToShortDateString(), gaku)) {
                            cnt++;
                        }
                    }
                } else if (DateTime.Parse(f[0].Replace('.', '/')) > DateTime.Parse(last.ToString())) {
                    if (fk.saveFromHandy(id, f)) {
                        cnt++;
                    }
                }
            }
            // The two helper forms are only used to save and are never shown, so they are disposed
            // here.
            fk.Dispose();
            fn.Dispose();
            labelResult.Text = cnt + " 件取り込みました";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormFromHandy_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form while still waiting for the end line also closes the serial port.
            if (sp != null) {
                sp.Close();
            }
        }
    }
}
