/*
 * Either backs up or restores the one database file, depending on the mode string passed in.
 * "backup" copies the database into a folder for the day under the backup root, with a timestamped
 * name. Any other mode lists every .mdb file below that root and copies the chosen one back over
 * the database. Restore closes the DbFunc connection before the copy and reopens it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace csSuido
{
    /// <summary>
    /// バックアップ（"backup"）と復元（"restore"）。バックアップ先はドライブConfOpt.bu_driveの
    /// csSuidoBackup\日付\csSuido4onsen_日付時刻.mdb。
    /// </summary>
    public partial class FormBackup : Form
    {
        string mode;
        /// <summary>
        /// Both paths are built from ConfOpt values as they stand when the form is constructed.
        /// </summary>
        string db = ConfOpt.workdir + @"/data/csSuido4onsen.mdb";
        string budir = ConfOpt.bu_drive + @":/csSuidoBackup";
        string[] files;

        public FormBackup(string mode)
        {
            InitializeComponent();
            this.mode = mode;
        }

        private void FormBackup_Load(object sender, EventArgs e)
        {
            if (mode == "backup")
            {
                label1.Text = "データベースを " + budir + " にバックアップします。";
                listBox1.Visible = false;
                return;
            }
            Text = "復元";
            label1.Text = "復元するバックアップを選んでください。";
            btnRun.Text = "復元";
            // Files are sorted by name, newest first. With the yyyyMMddHHmmss names, the newest
            // backup comes first and is preselected.
            files = Directory.Exists(budir)
                ? Directory.GetFiles(budir, "*.mdb", SearchOption.AllDirectories).OrderByDescending(f => Path.GetFileName(f)).ToArray()
                : new string[0];
            // List items share their indexes with files, which is how the selection is mapped back
            // to a full path.
            listBox1.Items.AddRange(files.Select(f => Path.GetFileName(f)).ToArray());
            if (files.Length > 0) listBox1.SelectedIndex = 0;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                if (mode == "backup")
                {
                    DateTime now = DateTime.Now;
                    string dir = budir + "/" + now.ToString("yyyyMMdd");
                    Directory.CreateDirectory(dir);
                    // Overwrite is allowed, so two backups taken in the same second replace each
                    // other.
                    File.Copy(db, dir + "/csSuido4onsen_" + now.ToString("yyyyMMddHHmmss") + ".mdb", true);
                    MessageBox.Show("バックアップしました。\n\n" + dir);
                    return;
                }
                if (listBox1.SelectedIndex < 0)
                {
                    MessageBox.Show("復元するバックアップがありません。\n\n" + budir);
                    return;
                }
                if (MessageBox.Show(listBox1.SelectedItem + " で現在のデータを置き換えます。\n\n復元しますか？", "",
                        MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return;
                }
                // 開いている接続を閉じてからファイルを戻し、開き直す
                DbFunc.close();
                // If this copy throws, the catch shows the message and DbFunc.open is not reached.
                File.Copy(files[listBox1.SelectedIndex], db, true);
                DbFunc.open();
                MessageBox.Show("復元しました。" + "\n\n一度、 終了してください。");
            }
            catch (Exception ex)
            {
                MessageBox.Show("エラー: " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
