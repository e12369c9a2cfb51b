/*
 * Tests the settings and tool screens: bank registration, backup and restore, database
 * optimisation, licence key entry and options. Each test starts the program in a fresh TestApp,
 * drives one screen through Open, and then checks the message box texts, the static ConfOpt and
 * LicenseCheck state, and the database. Scalar queries the database on the UI thread, opening and
 * closing DbFunc's connection around a single statement, and is called only after the screens have
 * closed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>Settings and tools: banks, backup and restore, optimisation, licence key, options.</summary>
    public class SettingsScreenTests
    {
        /// <summary>
        /// Opens the connection, runs one statement and closes it again, returning the first column
        /// of the first row or null.
        /// </summary>
        static object Scalar(TestApp app, string sql)
        {
            return app.Run(() =>
            {
                DbFunc.open();
                DbFunc.cmd.CommandText = sql;
                object v = DbFunc.cmd.ExecuteScalar();
                DbFunc.close();
                return v;
            });
        }

        /// <summary>Clicks a main-window handler and drives the screen it opens, closing it after;
        /// the action runs in the screen's own loop, where message boxes are answered.</summary>
        static void Open<T>(TestApp app, MainForm main, string handler, Action<T> a) where T : Form
        {
            // A local variable, so each call starts with no earlier error; only one action runs
            // per call.
            Exception failure = null;
            // Posting with BeginInvoke runs the action as a later message of the screen's own
            // loop; Close ends the screen even when the action throws.
            app.When<T>(f => f.BeginInvoke((Action)(() =>
            {
                try { a(f); } catch (Exception e) { failure = e; } finally { f.Close(); }
            })));
            // The click returns once the screen has closed, after which any error from the action
            // is rethrown.
            app.Run(() => TestApp.Click(main, handler));
            if (failure != null) throw new Exception("screen failed", failure);
        }

        [Fact]
        public void BankAddedAndSavedAppearsInBanks()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Open<FormBankMenu>(app, main, "btnBankReg_Click", f =>
                {
                    var grid = TestApp.Get<DataGridView>(f, "dataGridView1");
                    // Adds an empty grid row; with three banks already present it is row 3.
                    TestApp.Click(f, "btnAdd_Click");
                    grid.Rows[3].Cells["銀行名"].Value = "みどり銀行";
                    grid.Rows[3].Cells["銀行番号"].Value = "0777";
                    TestApp.Click(f, "btnSave_Click");
                });
                Assert.Equal(new[] { "保存しました" }, app.Messages);
                // The bank table now holds four entries, the first being 集金.
                Assert.Equal(4, ConfOpt.banks.Length);
                Assert.Equal("集金", ConfOpt.banks[0].bank_name);
                Assert.Equal("みどり銀行", ConfOpt.banks[3].bank_name);
                // BankNumDic maps the bank number "0777" to its id "3".
                Assert.Equal("3", ConfOpt.BankNumDic["0777"]);
                // The new bank's 振替日 is stored as a date value.
                Assert.IsType<DateTime>(Scalar(app, "select 振替日 from Mginko where id=3"));
            }
        }

        [Fact]
        public void BackupThenRestoreBringsBackAChangedValue()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Open<FormBackup>(app, main, "バックアップToolStripMenuItem1_Click", f => TestApp.Click(f, "btnRun_Click"));
                // One backup file is expected in today's yyyyMMdd folder.
                Assert.Single(Directory.GetFiles(Path.Combine(app.Dir, "G:/csSuidoBackup/" + DateTime.Now.ToString("yyyyMMdd")), "csSuido4onsen_*.mdb"));

                // Changes a value after the backup so the restore can be seen to undo it.
                Scalar(app, "update cstminfo set name='変更' where cstmid=1");
                Open<FormBackup>(app, main, "復元ToolStripMenuItem_Click", f =>
                {
                    // The list must show the single backup made above.
                    Assert.Single(TestApp.Get<ListBox>(f, "listBox1").Items);
                    TestApp.Click(f, "btnRun_Click");
                });
                Assert.Equal("佐藤 一郎", Scalar(app, "select name from cstminfo where cstmid=1"));
                Assert.Equal("復元しました。\n\n一度、 終了してください。", app.Messages.Last());
            }
        }

        [Fact]
        public void RestoreWithoutABackupGivesAMessage()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Open<FormBackup>(app, main, "復元ToolStripMenuItem_Click", f => TestApp.Click(f, "btnRun_Click"));
                // With no backup present, the restore only reports that and names the backup
                // folder.
                Assert.Equal(new[] { "復元するバックアップがありません。\n\nG:/csSuidoBackup" }, app.Messages);
            }
        }

        [Fact]
        public void OptimisationKeepsTheData()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                app.Run(() => TestApp.Click(main, "データベース最適化ToolStripMenuItem_Click"));
                Assert.Equal("最適化しました。\n\n一度、 終了してください。", app.Messages.Last());
                // The temporary copy made during optimisation must be gone afterwards.
                Assert.False(File.Exists(Path.Combine(app.Dir, "C:/0csSuido4onsen/tmp/csSuido4onsen.mdb")));
                // The four customers with cstmid above 0 and the bank names must survive the
                // optimisation.
                Assert.Equal(4, Scalar(app, "select count(*) from cstminfo where cstmid > 0"));
                Assert.Equal("さつき銀行", Scalar(app, "select 銀行名 from Mginko where id=1"));
            }
        }

        [Fact]
        public void WrongKeyLeavesTrialAndIsSavedInLkeyS()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Open<FormLisence>(app, main, "ライセンスキーの入力ToolStripMenuItem_Click", f =>
                {
                    // The ID box lists the addresses from LicenseCheck.nicsAddr, one per line.
                    Assert.Equal(LicenseCheck.nicsAddr.ToArray(), TestApp.Get<TextBox>(f, "textBoxId").Lines);
                    // A 24-character key that is not valid for this program.
                    TestApp.Get<TextBox>(f, "textBoxKey").Text = "AAAAAAAAAAAAAAAAAAAAAAAA";
                    TestApp.Click(f, "btnOk_Click");
                });
                Assert.Equal(new[] { "ライセンスキーが正しくありません。" }, app.Messages);
                Assert.False(LicenseCheck.ok);
                // A rejected key leaves the title in its trial-version form.
                Assert.Equal("水道検針管理 体験版 ", app.Run(() => main.Text));
                // The key is written to lkeyS even though it was refused, prefixed with "suido,".
                Assert.Equal(new[] { "suido,AAAAAAAAAAAAAAAAAAAAAAAA" }, File.ReadAllLines(Path.Combine(app.Dir, "lkeyS")));
            }
        }

        [Fact]
        public void SavingOptionsKeepsTheBackupDrive()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // Saves the options without changing any field.
                Open<FormOptions>(app, main, "btnSet1_Click", f => TestApp.Click(f, "btnSave_Click"));
                Assert.Equal(new[] { "保存しました" }, app.Messages);
                // Saving must keep bu_drive as G in both the table and ConfOpt.
                Assert.Equal("G", Scalar(app, "select bu_drive from Moptions where id=0"));
                Assert.Equal("G", ConfOpt.bu_drive);
            }
        }
    }
}
