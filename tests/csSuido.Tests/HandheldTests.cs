/*
 * Drives the program's handheld exchange end to end. Send opens the transfer screen and writes
 * customers 1 to 4 to a folder. handy.exe, run under mono, keys readings or collections into that
 * folder, or connects over the port FormLAN shows or over a serial pair. TakeIn opens the take-in
 * screen and reports its result label and list, and Q reads the SQLite database under the test's
 * start folder to check the stored rows. Each test owns a TestApp whose When handlers answer the
 * windows a click opens, so every handler is registered before the app.Run that clicks the button.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>
    /// The handheld round trip with the stand-in stubs/handy: send (FormToHandyData), key in on the
    /// stand-in, take in (FormFromHandy), over a drive folder and over the LAN (FormLAN).
    /// </summary>
    public class HandheldTests
    {
        // stubs/handy/bin/<configuration>/handy.exe, built through the test project's reference
        static readonly string handyExe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../stubs/handy/bin", Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/')), "handy.exe"));

        /// <summary>Starts the main window after taking up what an earlier test's Application.Exit left queued.</summary>
        static MainForm Start(TestApp app)
        {
            // Running DoEvents on the UI thread takes up a quit message an earlier test left
            // pending; without it the next modal loop the start opens could end at once.
            app.Run(Application.DoEvents);
            return app.Start();
        }

        /// <summary>
        /// Each argument is wrapped in double quotes so a path with spaces stays one argument.
        /// Standard error is redirected so a failing run's text can be read, and the caller owns
        /// the returned Process and must read or wait on it.
        /// </summary>
        static Process Handy(params string[] args)
        {
            return Process.Start(new ProcessStartInfo("mono", "\"" + handyExe + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardError = true });
        }

        static void HandyDone(params string[] args)
        {
            var p = Handy(args);
            // Standard error is read to the end before waiting, because waiting first could block
            // once the pipe fills; the text becomes the failure message when the exit code is not
            // zero, and a run over 60 seconds fails the test.
            string err = p.StandardError.ReadToEnd();
            Assert.True(p.WaitForExit(60000));
            Assert.True(p.ExitCode == 0, err);
        }

        // A screen that opens further screens is driven from its own message loop (BeginInvoke), where
        // TestApp's poll answers them; inside a When handler the poll waits.

        /// <summary>Clicks a MainForm button that opens FormToHandyData and sends customers 1-4 to target.</summary>
        static void Send(TestApp app, MainForm main, string button, string target)
        {
            // The fields are filled before btnToHandy_Click runs so it sends to target for
            // customers 1 to 4, and Close after the click ends the screen's modal loop so the main
            // click can finish.
            app.When<FormToHandyData>(f => f.BeginInvoke((Action)(() =>
            {
                TestApp.Get<ComboBox>(f, "comboBox1").Text = target;
                TestApp.Get<TextBox>(f, "tBxCstm1").Text = "1";
                TestApp.Get<TextBox>(f, "tBxCstm2").Text = "4";
                TestApp.Click(f, "btnToHandy_Click");
                f.Close();
            })));
            // Any DialogYesNoCan the transfer raises is answered No.
            app.When<DialogYesNoCan>(d => d.DialogResult = DialogResult.No);
            // Both handlers are registered before this click, since the screens they answer open
            // from inside it.
            app.Run(() => TestApp.Click(main, button));
        }

        /// <summary>Runs the screen's messages until done, for a minute at most, so a lost result fails one test only.</summary>
        static void WaitFor(Func<bool> done)
        {
            // DoEvents keeps the screen's messages flowing while polling; if done never holds, the
            // loop gives up after a minute and the caller's assertion fails instead of hanging.
            var until = DateTime.Now.AddMinutes(1);
            while (!done() && DateTime.Now < until) Application.DoEvents();
        }

        /// <summary>Lets the stand-in in folder dir connect to FormLAN while it is shown; returns the ranges it showed.</summary>
        static string[] Lan(TestApp app, string dir)
        {
            // A one-element array lets the handler, which runs later when FormLAN opens from some
            // click, hand the range label back to the caller after Lan itself has returned.
            var shown = new string[1];
            app.When<FormLAN>(f =>
            {
                shown[0] = TestApp.Get<Label>(f, "labelRange").Text;
                // The helper gets the port FormLAN exposes and is given up to 60 seconds to finish
                // before the result label is polled.
                var p = Handy(dir, "lan", TestApp.Get<int>(f, "port").ToString());
                Assert.True(p.WaitForExit(60000));
                // The wait lasts while the result label still starts with 接続, and ends on any
                // other text or after a minute.
                WaitFor(() => !TestApp.Get<Label>(f, "labelResult").Text.StartsWith("接続"));
                f.Close();
            });
            return shown;
        }

        /// <summary>Opens FormFromHandy through the button, takes in from source, returns the result and list.</summary>
        static string TakeIn(TestApp app, MainForm main, string button, string source)
        {
            // result stays null if FormFromHandy never opens, which makes the caller's equality
            // check fail.
            string result = null;
            app.When<FormFromHandy>(f => f.BeginInvoke((Action)(() =>
            {
                TestApp.Get<ComboBox>(f, "comboBox1").Text = source;
                TestApp.Click(f, "btnStart_Click");
                // The label and the list items are joined as label|item,item, so an empty list
                // leaves the string ending in |, as in "2 件取り込みました|".
                result = TestApp.Get<Label>(f, "labelResult").Text + "|" + string.Join(",", TestApp.Get<ListBox>(f, "listBox1").Items.Cast<object>());
                f.Close();
            })));
            app.Run(() => TestApp.Click(main, button));
            return result;
        }

        /// <summary>The handheld's drive F: (a folder in the start folder) with its data and settings folders.</summary>
        static string Drive(TestApp app)
        {
            string drive = Path.Combine(app.Dir, "F:");
            // CreateDirectory also creates missing parents, so these two calls create the drive
            // and zlpg2onsn folders as well.
            Directory.CreateDirectory(Path.Combine(drive, "zlpg2onsn/data"));
            Directory.CreateDirectory(Path.Combine(drive, "zlpg2onsn/script/cstmzed"));
            return drive;
        }

        /// <summary>
        /// Each call opens its own connection to the database file and flattens every row into its
        /// columns joined by | with a trailing ;. Convert.ToString turns DBNull into an empty
        /// string, which is how an empty column shows up as || in the expected strings. A statement
        /// that returns no rows gives an empty string.
        /// </summary>
        static string Q(TestApp app, string sql)
        {
            using (var cn = new SqliteConnection("Data Source=" + Path.Combine(app.Dir, "C:/0csSuido4onsen/data/csSuido4onsen.mdb")))
            {
                cn.Open();
                var cmd = cn.CreateCommand();
                cmd.CommandText = sql;
                using (var r = cmd.ExecuteReader())
                {
                    var sb = new StringBuilder();
                    while (r.Read())
                        sb.Append(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r.GetValue(i)))) + ";");
                    return sb.ToString();
                }
            }
        }

        /// <summary>
        /// Only rows with lastflag=1 for customers 1 and 2 are read, in cstmid order, so Expected
        /// must list customer 1 first.
        /// </summary>
        const string Latest = "select 指針,消費量,期間,基本料金,超過料金,量水器,基本料金温泉,超過料金温泉,量水器温泉,共益費,差引残,nyukin_plan,前検針日 " +
            "from data where lastflag=1 and cstmid in (1,2) order by cstmid";
        // 1: 1249 -> 1265 = 16 m3: 1650 + (6 m3 x 150) x 1.10 = 990, meter 110; balance 2750 + 2750.
        // 2: 884 -> 900 = 16 m3 as 1; hot spring 2359 -> 2375 = 16: 3300 + (11 x 400) x 1.10 = 4840, 220;
        //    共益費 300; balance 10470 + 11410.
        const string Expected = "1265|16|22|1650|990|110|0|0|0|0|5500|5500|11/28;" +
                                "900|16|22|1650|990|110|3300|4840|220|300|21880|21880|11/28;";

        [Fact]
        public void ReadingsKeyedOnADriveAreTakenInAsNewLatestRows()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string drive = Drive(app);
                Send(app, main, "btnToHandyData_Click", "F");
                // 0002=900/2375 gives customer 2 a second value after the slash, matching the hot
                // spring columns Expected holds for it.
                HandyDone(drive, "kensin", "2026.12.20", "0001=1265", "0002=900/2375");
                Assert.Equal("2 件取り込みました|", TakeIn(app, main, "btnFromHandy_Click", "F"));
                Assert.Equal(Expected, Q(app, Latest));
                Assert.Equal("2026/12/20 0:00:00;2026/12/20 0:00:00;", Q(app, "select 検針日 from data where lastflag=1 and cstmid in (1,2)"));
                // Eight data rows for customers 1 and 2 together after the take-in.
                Assert.Equal("8;", Q(app, "select count(*) from data where cstmid in (1,2)"));
            }
        }

        [Fact]
        public void AFileTheDriveCannotTakeStopsTheTransferWithAMessage()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string data = Path.Combine(Drive(app), "zlpg2onsn/data");
                // A folder where a file goes fails its write: first the customer list, then a record.
                Directory.CreateDirectory(Path.Combine(data, "cstmlist.utf"));
                Send(app, main, "btnToHandyData_Click", "F");
                // File.Delete does not throw when 0002 is absent, so this step holds whether or
                // not the first send wrote that record.
                Directory.Delete(Path.Combine(data, "cstmlist.utf"));
                File.Delete(Path.Combine(data, "0002"));
                Directory.CreateDirectory(Path.Combine(data, "0002"));
                Send(app, main, "btnToHandyData_Click", "F");
                // Both sends must show the failure message, and neither may show the success text.
                Assert.Equal(2, app.Messages.Count(m => m.StartsWith("データの転送に失敗しました")));
                Assert.DoesNotContain(app.Messages, m => m.Contains("転送しました"));
            }
        }

        [Fact]
        public void ReadingsKeyedAfterALanTransferComeBackWithTheNextTransfer()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string dir = Path.Combine(app.Dir, "handy");
                // Lan's handler is registered before the first Send because FormLAN opens from the
                // transfer's click; the second Lan and Send pair below carries the keyed readings
                // back before TakeIn reads them from LAN.
                var shown = Lan(app, dir);
                Send(app, main, "btnToHandyData_Click", "LAN");
                Assert.Equal("顧客の範囲　1 ～ 4", shown[0]);
                // The LAN transfer must have written the android file under script/cstmzed in the
                // helper's folder.
                Assert.True(File.Exists(Path.Combine(dir, "zlpg2onsn/script/cstmzed/android")));
                HandyDone(dir, "kensin", "2026.12.20", "0001=1265", "0002=900/2375");
                Lan(app, dir);
                Send(app, main, "btnToHandyData_Click", "LAN");
                Assert.Equal("2 件取り込みました|", TakeIn(app, main, "btnFromHandy_Click", "LAN"));
                Assert.Equal(Expected, Q(app, Latest));
            }
        }

        [Fact]
        public void CollectionsAreRecordedAsPayments()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string drive = Drive(app);
                Send(app, main, "btnToHandyDataSyukin_Click", "F");
                HandyDone(drive, "syukin", "2026/12/10", "0001=2750", "0004=28380");
                // The syukin run keys 2750 for 0001 and 28380 for 0004. The query below shows both
                // balances at 0, and customer 2, with no collection, keeps 10470 and an empty
                // date.
                Assert.Equal("2 件取り込みました|", TakeIn(app, main, "btnFromHandySyukin_Click", "F"));
                // Each collection lowers the balance and the planned payment by its amount.
                Assert.Equal("1|2750|2026/12/10 0:00:00|0|0;2|0||10470|10470;4|28380|2026/12/10 0:00:00|0|0;",
                    Q(app, "select cstmid,集金額,集金日,差引残,nyukin_plan from data where lastflag=1 and cstmid in (1,2,4) order by cstmid"));
            }
        }

        [Fact]
        public void CommentsSavedOnTheirScreensReachCommentUtf()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                // A common comment and one for customer 0001 are saved first. The transfer then
                // writes comment.utf with the common line first and one tab-separated line per
                // customer in number order; 0002 and 0004 carry comments that were already stored.
                app.When<FormCommentAll>(f =>
                {
                    TestApp.Get<TextBox>(f, "textBox1").Text = "年末は30日まで";
                    TestApp.Click(f, "btnSave_Click");
                    f.Close();
                });
                app.Run(() => TestApp.Click(main, "btnCommentAll_Click"));
                app.When<FormCommentEach>(f =>
                {
                    // The index is looked up in ConfOpt.cstmNums so the combo picks 0001 by its
                    // position in that list.
                    TestApp.Get<ComboBox>(f, "comboBox1").SelectedIndex = Array.IndexOf(ConfOpt.cstmNums, "0001");
                    TestApp.Get<TextBox>(f, "textBox1").Text = "ポストの横";
                    TestApp.Click(f, "btnSave_Click");
                    f.Close();
                });
                app.Run(() => TestApp.Click(main, "btnEachComment_Click"));
                string drive = Drive(app);
                Send(app, main, "btnToHandyData_Click", "F");
                // Line endings are turned into \n so the comparison holds whichever ending the
                // file was written with.
                Assert.Equal("common\t 年末は30日まで\n0001\t ポストの横\n0002\t 犬に注意\n0004\t メーターは裏口横のボックス内\n",
                    File.ReadAllText(Path.Combine(drive, "zlpg2onsn/data/comment.utf")).Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void AResultForAnUnknownCustomerIsListedNotTakenIn()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string drive = Drive(app);
                Send(app, main, "btnToHandyData_Click", "F");
                // The reading for 0003 is keyed while the customer still exists, and its rows are
                // deleted afterwards, so the take-in meets a file for a customer no longer in the
                // database.
                HandyDone(drive, "kensin", "2026.12.20", "0003=2130");
                Q(app, "delete from data where cstmid=3; delete from cstminfo where cstmid=3");
                // 0001, 0002 and 0004 carry no newer reading, so nothing is taken in.
                Assert.Equal("0 件取り込みました|0003", TakeIn(app, main, "btnFromHandy_Click", "F"));
                // The take-in must not recreate any data row for 0003.
                Assert.Equal("0;", Q(app, "select count(*) from data where cstmid=3"));
            }
        }

        [Fact]
        public void ResultsSentOverBtAreTakenIn()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string drive = Drive(app);
                Send(app, main, "btnToHandyData_Click", "F");
                HandyDone(drive, "kensin", "2026.12.20", "0001=1265", "0002=900/2375");
                string pc = Path.Combine(app.Dir, "ttyPC"), dev = Path.Combine(app.Dir, "ttyHandy");
                // socat links two pseudo-terminals: pc is given to FormFromHandy as its COM port
                // and dev to the helper. The loop below waits until both links exist before either
                // side uses them.
                var socat = Process.Start("socat", "pty,raw,echo=0,link=" + pc + " pty,raw,echo=0,link=" + dev);
                while (!File.Exists(pc) || !File.Exists(dev)) System.Threading.Thread.Sleep(50);
                string result = null;
                app.When<FormFromHandy>(f => f.BeginInvoke((Action)(() =>
                {
                    TestApp.Get<ComboBox>(f, "comboBox1").Text = "BT";
                    TestApp.Get<ComboBox>(f, "comboBoxCom").Text = pc;
                    TestApp.Click(f, "btnStart_Click");
                    // btnStart_Click has already returned when the helper starts writing to dev,
                    // and WaitFor pumps messages until the label ends with 取り込みました.
                    Handy(drive, "bt", dev);
                    WaitFor(() => TestApp.Get<Label>(f, "labelResult").Text.EndsWith("取り込みました"));
                    result = TestApp.Get<Label>(f, "labelResult").Text;
                    f.Close();
                })));
                app.Run(() => TestApp.Click(main, "btnFromHandy_Click"));
                // socat runs until the take-in screen has closed and is killed before the results
                // are checked.
                socat.Kill();
                Assert.Equal("2 件取り込みました", result);
                Assert.Equal(Expected, Q(app, Latest));
            }
        }

        [Fact]
        public void DeletingOverTheLanEmptiesTheHandheldAndTheReceivedFolder()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string dir = Path.Combine(app.Dir, "handy");
                Directory.CreateDirectory(Path.Combine(dir, "zlpg2onsn/data"));
                // A reading file is placed in the helper's data folder before it connects.
                // btnDelZdata_Click must then leave no files in that folder or in
                // dataFromHandy/data.
                File.WriteAllText(Path.Combine(dir, "zlpg2onsn/data/0001"), "2026.12.20,1265.0");
                Lan(app, dir);
                app.Run(() => TestApp.Click(main, "btnDelZdata_Click"));
                Assert.Empty(Directory.GetFiles(Path.Combine(dir, "zlpg2onsn/data")));
                Assert.Empty(Directory.GetFiles(Path.Combine(app.Dir, "C:/0csSuido4onsen/dataFromHandy/data")));
            }
        }

        [Fact]
        public void RescueTakesInTheReadingsBackedUpByTheNextTransfer()
        {
            using (var app = new TestApp())
            {
                var main = Start(app);
                string drive = Drive(app);
                Send(app, main, "btnToHandyData_Click", "F");
                HandyDone(drive, "kensin", "2026.12.20", "0001=1265", "0002=900/2375");
                // The next transfer copies the keyed files to handyDataTmp before it overwrites them.
                Send(app, main, "btnToHandyData_Click", "F");
                // Taking in through the rescue menu item must give the same result text and the
                // same latest rows as a normal take-in.
                Assert.Equal("2 件取り込みました|", TakeIn(app, main, "レスキューモードToolStripMenuItem_Click", "F"));
                Assert.Equal(Expected, Q(app, Latest));
            }
        }
    }
}
