/*
 * Tests the meter reading, meter exchange and per-customer payment screens, each opened from the
 * main window and checked against the rows they leave in the data table. Each test first registers
 * a screen action with Drive and then clicks the main-window handler with Open; the click shows
 * the screen, the action runs inside it, and the screen is closed afterwards. Open rethrows any
 * exception the action raised, and the assertions run only after the screen has closed. Latest
 * reads the customer's current row through the program's shared DbFunc command and reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>検針値の手入力, 水道・温泉 メータ交換処理 and 入金処理（顧客別）, opened from the main window.</summary>
    public class ReadingScreenTests
    {
        /// <summary>
        /// Holds the first exception raised by a screen action; the action runs inside the screen,
        /// so its errors are caught there and rethrown by Open.
        /// </summary>
        Exception failure;

        /// <summary>Runs the action from the screen's own modal loop (so its dialogs are answered), then closes it.</summary>
        void Drive<T>(TestApp app, Action<T> a) where T : Form
        {
            // BeginInvoke lets the TestApp handler return at once, so the action runs as a later
            // message of the screen's loop. Close in the finally block ends the screen even if the
            // action throws, so Open's click returns.
            app.When<T>(f => f.BeginInvoke((Action)(() =>
            {
                try { a(f); } catch (Exception e) { failure = failure ?? e; } finally { f.Close(); }
            })));
        }

        /// <summary>
        /// The matching Drive must be registered first, because the click shows the screen and
        /// TestApp runs the waiting handler on it.
        /// </summary>
        void Open(TestApp app, MainForm main, string handler)
        {
            app.Run(() => TestApp.Click(main, handler));
            // Errors caught inside the screen never reach app.Run, so they are rethrown here with
            // the first one as the inner exception.
            if (failure != null) throw new Exception("screen action failed", failure);
        }

        /// <summary>Types into an entry box (which must be open for typing) and presses Enter.</summary>
        static void Type(Form f, string box, string text)
        {
            var t = TestApp.Get<TextBox>(f, box);
            // Each box unlocks only at its step, so this assertion also checks that the screen is
            // at the expected step.
            Assert.False(t.ReadOnly, box + " is read-only");
            // Passing null keeps the text the screen proposed, such as today's date or a computed
            // charge, and the Enter below accepts it.
            if (text != null) t.Text = text;
            // OnKeyDown is protected, so it is called by reflection to reach the form's Enter
            // handling as a real key press would.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(t, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        static void Read(Form f, string cstm)
        {
            // Picks the combo entry at the position the customer number has in ConfOpt.cstmNums.
            TestApp.Get<ComboBox>(f, "comboBox1").SelectedIndex = Array.IndexOf(ConfOpt.cstmNums, cstm);
            TestApp.Click(f, "btnReadData_Click");
        }

        static void Sql(string sql)
        {
            // Overwrites whatever text DbFunc.cmd held before.
            DbFunc.cmd.CommandText = sql;
            DbFunc.cmd.ExecuteNonQuery();
        }

        /// <summary>The customer's only lastflag=1 row, as text by column.</summary>
        static Dictionary<string, string> Latest(int cstm)
        {
            var r = new Dictionary<string, string>();
            DbFunc.cmd.CommandText = "select * from data where lastflag=1 and cstmid=" + cstm;
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // The customer must have a lastflag=1 row, and the second Read below fails the test if
            // there is more than one.
            Assert.True(DbFunc.reader.Read());
            // Values are stored as text, so whole rows can be compared with Assert.Equal; a
            // database null becomes "".
            for (int i = 0; i < DbFunc.reader.FieldCount; i++) r[DbFunc.reader.GetName(i)] = DbFunc.reader[i].ToString();
            Assert.False(DbFunc.reader.Read());
            DbFunc.reader.Close();
            return r;
        }

        /// <summary>Enters water 900 and 温泉 2371 for 0002 (last 884 / 2359), accepting the proposed charges.</summary>
        static void EnterReading(Form f)
        {
            // The boxes are typed in the order the screen unlocks them, and each charge box takes
            // its proposed value.
            Read(f, "0002");
            Type(f, "tBxKdate", null);
            Type(f, "tBxMeter", "900");
            foreach (var b in new[] { "tBxKihonRyokin", "tBxTyoka", "tBxLease" }) Type(f, b, null);
            Type(f, "tBxMeterOnsen", "2371");
            foreach (var b in new[] { "tBxKihonRyokinOnsen", "tBxTyokaOnsen", "tBxLeaseOnsen", "tBxKyoeki", "tBxHaisui" }) Type(f, b, null);
        }

        [Fact]
        public void ReadingSavedGivesNewLatestRowWithChargesAndBalance()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Dictionary<string, string> row = null;
                var preview = new string[17];
                int pages = 0;
                Drive<FormKensin>(app, f =>
                {
                    EnterReading(f);
                    var grid = TestApp.Get<DataGridView>(f, "dataGridView1");
                    // Captures the grid's last row, the pending reading, before tBxKakunin
                    // confirms it.
                    for (int i = 0; i < 17; i++) preview[i] = "" + grid.Rows[grid.Rows.Count - 1].Cells[i].Value;
                    // Typing 1 into the confirmation box saves the reading.
                    Type(f, "tBxKakunin", "1");
                    row = Latest(2);
                    // Prints from the still-open screen and counts the preview pages.
                    pages = app.PreviewPages(f, "btnPrint_Click");
                });
                Open(app, main, "btnKensin_Click");
                // 16 m3: 1650 + 6 x 150 x 1.10 = 990 + 110; 温泉 12 m3: 3300 + 7 x 400 x 1.10 = 3080 + 220; 共益費 300.
                Assert.Equal(new[] { DateTime.Today.ToString("yyyy/MM/dd"), "900", "16", "2371", "12", "1650", "990", "110",
                    "3300", "3080", "220", "300", "0", "9650", "", "0", "20120" }, preview);
                // The date column is parsed rather than compared as text.
                Assert.Equal(DateTime.Today, DateTime.Parse(row["検針日"]));
                // 差引残 20120 is 前月残 10470 plus the 9650 of charges
                // (1650+990+110+3300+3080+220+300), and nyukin_plan takes the same 20120.
                Assert.Equal(new[] { "900", "16", "884", "1650", "990", "110", "2371", "12", "3300", "3080", "220", "300", "10470", "20120", "20120", "11/28" },
                    new[] { "指針", "消費量", "前指針", "基本料金", "超過料金", "量水器", "指針温泉", "消費量温泉", "基本料金温泉", "超過料金温泉",
                        "量水器温泉", "共益費", "前月残", "差引残", "nyukin_plan", "前検針日" }.Select(c => row[c]));
                Assert.Equal(1, pages);
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void DeletingTheLastReadingRestoresThePreviousLatestRow()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Dictionary<string, string> before = null, after = null;
                Drive<FormKensin>(app, f =>
                {
                    // Captured before anything is entered, to compare with the row left after the
                    // delete.
                    before = Latest(2);
                    EnterReading(f);
                    Type(f, "tBxKakunin", "1");
                    // Presses button1 on the confirmation dialog that the delete raises.
                    app.When<DialogYesNo>(d => TestApp.Get<Button>(d, "button1").PerformClick());
                    TestApp.Click(f, "btnDelLast_Click");
                    after = Latest(2);
                });
                Open(app, main, "btnKensin_Click");
                // Saving clears the old row's nyukin_plan, as the program does; deleting leaves it at 0.
                Assert.Equal("0", after["nyukin_plan"]);
                // With the cleared nyukin_plan restored, every other column must match the row
                // that existed before the reading.
                after["nyukin_plan"] = before["nyukin_plan"];
                Assert.Equal(before, after);
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void CustomerChangedMidEntryLocksTheEntryBoxes()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                bool locked = false;
                Drive<FormKensin>(app, f =>
                {
                    Read(f, "0002");
                    // Accepting the date unlocks the meter box; switching customer afterwards must
                    // lock it again.
                    Type(f, "tBxKdate", null);
                    TestApp.Get<ComboBox>(f, "comboBox1").SelectedIndex = Array.IndexOf(ConfOpt.cstmNums, "0001");
                    locked = TestApp.Get<TextBox>(f, "tBxMeter").ReadOnly;
                });
                Open(app, main, "btnKensin_Click");
                Assert.True(locked);
            }
        }

        [Fact]
        public void ExactlyFullPagePrintsNoBlankPage()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                int pages = 0;
                Drive<FormKensin>(app, f =>
                {
                    // 27 older readings make 30 rows with the sample's three.
                    Sql("WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i+1 FROM n WHERE i<27) "
                        + "INSERT INTO data (cstmid,検針日,lastflag) SELECT 1, date('2024-01-01','+'||i||' month')||' 00:00:00', 0 FROM n");
                    // Old readings are inserted before the customer is read, so the screen loads
                    // all 30 rows.
                    Read(f, "0001");
                    pages = app.PreviewPages(f, "btnPrint_Click");
                });
                Open(app, main, "btnKensin_Click");
                // Thirty rows fill exactly one page and must not add an empty second page.
                Assert.Equal(1, pages);
            }
        }

        [Fact]
        public void WaterMeterExchangeStoresTheOldMetersUsage()
        {
            // Customer 0001's last reading was 1249, so an old-meter reading of 1283.4 gives 34.4.
            using (var app = new TestApp()) Exchange<FormMchng>(app, app.Start(), "btnMChng_Click", 1, "1283.4", "旧消費量");
        }

        [Fact]
        public void OnsenMeterExchangeStoresTheOldMetersUsage()
        {
            // Customer 0002's 温泉 meter last read 2359, so 2393.4 gives 34.4.
            using (var app = new TestApp()) Exchange<FormMchngOnsen>(app, app.Start(), "btnMChngOnsen_Click", 2, "2393.4", "旧消費量温泉");
        }

        /// <summary>Old meter read at oldMeter today, 34.4 past the last reading; new meter starts at 0.</summary>
        void Exchange<T>(TestApp app, MainForm main, string button, int cstm, string oldMeter, string column) where T : Form
        {
            Dictionary<string, string> row = null;
            Drive<T>(app, f =>
            {
                // D4 pads the id, turning 1 into "0001".
                Read(f, cstm.ToString("D4"));
                Type(f, "tBxMCdate", null);
                Type(f, "tBxOldMeter", oldMeter);
                Type(f, "tBxNewMeter", "0");
                // The new meter starts at 0, and confirming saves the exchange onto the latest
                // row.
                Type(f, "tBxKakunin", "1");
                row = Latest(cstm);
            });
            Open(app, main, button);
            Assert.Equal("34.4", row[column]);
            // The reading column is derived from the usage column: 旧消費量 becomes 旧指針, and 旧消費量温泉
            // becomes 旧指針温泉.
            Assert.Equal(oldMeter, row[column.Replace("消費量", "指針")]);
            // The date column is derived the same way: 交換日 for water and 交換日温泉 for 温泉.
            Assert.Equal(DateTime.Today, DateTime.Parse(row[column.Replace("旧消費量", "交換日")]));
        }

        [Fact]
        public void ReadingAfterAnExchangeAddsTheOldMetersUsage()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // Runs in its own screen first, so the reading below starts from a row that
                // already records an exchange.
                Exchange<FormMchng>(app, main, "btnMChng_Click", 1, "1283.4", "旧消費量");
                string syohi = null;
                Dictionary<string, string> row = null;
                Drive<FormKensin>(app, f =>
                {
                    Read(f, "0001");
                    Type(f, "tBxKdate", null);
                    Type(f, "tBxMeter", "10");
                    // Read right after the meter Enter, while the usage still shows the sum of the
                    // old and new meters.
                    syohi = TestApp.Get<TextBox>(f, "tBxSyohi").Text;
                    foreach (var b in new[] { "tBxKihonRyokin", "tBxTyoka", "tBxLease" }) Type(f, b, null);
                    // 0 leaves the 温泉 meter where it was, so only the water usage changes.
                    Type(f, "tBxMeterOnsen", "0");
                    foreach (var b in new[] { "tBxKihonRyokinOnsen", "tBxTyokaOnsen", "tBxLeaseOnsen", "tBxKyoeki", "tBxHaisui" }) Type(f, b, null);
                    Type(f, "tBxKakunin", "1");
                    row = Latest(1);
                });
                Open(app, main, "btnKensin_Click");
                // 34.4 on the old meter + 10 on the new one; the exchange stays on the new latest row.
                Assert.Equal("44", syohi);
                Assert.Equal(new[] { "44", "1249", "1283.4", "0", "34.4" }, new[] { "消費量", "旧前指針", "旧指針", "新指針", "旧消費量" }.Select(c => row[c]));
            }
        }

        [Fact]
        public void PaymentLowersTheBalanceAndASecondSaveKeepsIt()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Dictionary<string, string> once = null, twice = null;
                Drive<FormNyukinEach>(app, f =>
                {
                    Read(f, "0001");
                    TestApp.Get<TextBox>(f, "tBxTrns").Text = "2000";
                    TestApp.Get<TextBox>(f, "tBxTrnsDate").Text = "2026/12/27";
                    // Saves a 2000 transfer dated 2026/12/27 for customer 0001.
                    TestApp.Click(f, "btnUpdateCstmData_Click");
                    once = Latest(1);
                    // A second save with the same inputs must not lower the balance again; the row
                    // must stay identical.
                    TestApp.Click(f, "btnUpdateCstmData_Click");
                    twice = Latest(1);
                });
                Open(app, main, "btnNyukinEach_Click");
                Assert.Equal("2000", once["振替額"]);
                Assert.Equal(new DateTime(2026, 12, 27), DateTime.Parse(once["振替日"]));
                // The balance after the 2000 transfer is 750, and nyukin_plan follows it.
                Assert.Equal("750", once["差引残"]);
                Assert.Equal("750", once["nyukin_plan"]);
                Assert.Equal(once, twice);
            }
        }

        [Fact]
        public void RefusedPaymentWritesNothing()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Dictionary<string, string> before = null, after = null;
                Drive<FormNyukinEach>(app, f =>
                {
                    before = Latest(1);
                    Read(f, "0001");
                    // A comma in the amount is rejected with 金額の入力ミスです.
                    TestApp.Get<TextBox>(f, "tBxCol").Text = "2,750";
                    TestApp.Click(f, "btnUpdateCstmData_Click");
                    // Removes the customer's older rows, so only the latest row is left for the
                    // second attempt.
                    Sql("DELETE FROM data WHERE cstmid=1 AND lastflag=0");
                    Read(f, "0001");
                    // This well-formed amount is refused by the reduced history, giving the
                    // 入金処理を行なえません message.
                    TestApp.Get<TextBox>(f, "tBxCol").Text = "2750";
                    TestApp.Click(f, "btnUpdateCstmData_Click");
                    after = Latest(1);
                });
                Open(app, main, "btnNyukinEach_Click");
                // Neither refused attempt may change the latest row.
                Assert.Equal(before, after);
                Assert.Contains("金額の入力ミスです", app.Messages);
                // The messages are joined so the phrase can be found inside a longer message text.
                Assert.Contains("入金処理を行なえません", string.Join("|", app.Messages));
            }
        }
    }
}
