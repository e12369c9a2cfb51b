/*
 * Tests open the billing, receipt, balance list and payment screens from the main window and check
 * what they store in the latest row of each customer. `Drive` registers a handler that posts the
 * test's action into the screen's modal loop, keeps the first exception in `failure` and always
 * closes the screen. `Open` then clicks the main window's button through `app.Run` and rethrows
 * that exception, so a failed assertion inside a screen fails the test. `Latest` reads columns
 * back from the database, and `Jobs` asks CUPS through `lpstat` which print jobs exist.
 */
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>The billing and payment screens of the 通常業務 tab, opened from the main window.</summary>
    public class BillingScreenTests
    {
        /// <summary>
        /// Holds only the first exception raised inside any driven screen; xUnit creates a new
        /// instance for each test, so it starts null.
        /// </summary>
        Exception failure;

        /// <summary>Runs the action from the screen's own modal loop, then closes the screen.</summary>
        void Drive<T>(TestApp app, Action<T> a) where T : Form
        {
            app.When<T>(f => f.BeginInvoke((Action)(() =>
            {
                // `finally` closes the screen even when the action throws, so the modal loop ends
                // and `Run` can return.
                try { a(f); } catch (Exception e) { failure = failure ?? e; } finally { f.Close(); }
            })));
        }

        void Open(TestApp app, MainForm main, string handler)
        {
            app.Run(() => TestApp.Click(main, handler));
            // The screen's exception becomes the inner exception, keeping its stack trace.
            if (failure != null) throw new Exception("screen action failed", failure);
        }

        /// <summary>The latest row's columns of a customer, comma separated.</summary>
        static string Latest(TestApp app, int cstm, string cols)
        {
            return app.Run(() =>
            {
                DbFunc.open();
                // Only the first row is read, and there is at most one row with `lastflag=1` per
                // customer.
                DbFunc.cmd.CommandText = "select " + cols + " from data where lastflag=1 and cstmid=" + cstm;
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                // DBNull converts to an empty string, so an unset date shows as an empty field, as
                // in "0,,2750,2750".
                string s = string.Join(",", Enumerable.Range(0, DbFunc.reader.FieldCount).Select(i => DbFunc.reader[i].ToString()));
                DbFunc.reader.Close();
                DbFunc.close();
                return s;
            });
        }

        /// <summary>The ids of the CUPS jobs listed by lpstat (which: all or completed).</summary>
        static string[] Jobs(string which)
        {
            // `-W all` or `-W completed` picks which jobs `lpstat -o` lists.
            var p = Process.Start(new ProcessStartInfo("lpstat", "-W " + which + " -o") { RedirectStandardOutput = true, UseShellExecute = false });
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // The job id is the first space-separated word of each non-blank line.
            return o.Split('\n').Where(l => l.Trim() != "").Select(l => l.Split(' ')[0]).ToArray();
        }

        static void Set(Form f, string box, string text)
        {
            TestApp.Get<Control>(f, box).Text = text;
        }

        [Fact]
        public void BillPreviewHasOnePagePerCustomerAndPrintingMarksTheRows()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                int pages = -1;
                // Jobs that already exist are noted so the one created by this print can be found
                // by difference.
                string[] before = Jobs("all");
                Drive<FormBill>(app, f =>
                {
                    app.When<SelectPrintPreviewDialog>(d =>
                    {
                        // `DoEvents` lets the preview control lay out its pages before its private
                        // page list is read.
                        Application.DoEvents();
                        pages = TestApp.Get<PreviewPageInfo[]>(d.PrintPreviewControl, "page_infos").Length;
                        d.mOK = true;
                        d.Close();
                    });
                    // Customers 2 to 4 are selected, so a page count of 3 means one page per
                    // customer in the range.
                    Set(f, "textBox1", "2");
                    Set(f, "textBox2", "4");
                    TestApp.Click(f, "btnPrint_Click");
                });
                Open(app, main, "btnBill_Click");
                Assert.Equal(3, pages);
                // The print after the preview is one job on the default CUPS printer, and it completes.
                string job = Assert.Single(Jobs("all").Except(before));
                // Polls every 200 ms for up to a minute, then asserts once more so a timeout fails
                // with the job id.
                var deadline = DateTime.Now.AddMinutes(1);
                while (!Jobs("completed").Contains(job) && DateTime.Now < deadline) System.Threading.Thread.Sleep(200);
                Assert.Contains(job, Jobs("completed"));
                // Customer 1 lies outside the range, so both flags stay 0, while customers 2 and 4
                // get the bill flag but not the receipt flag.
                Assert.Equal("0,0", Latest(app, 1, "請求発行済,領収発行済"));
                Assert.Equal("1,0", Latest(app, 2, "請求発行済,領収発行済"));
                Assert.Equal("1,0", Latest(app, 4, "請求発行済,領収発行済"));
            }
        }

        [Fact]
        public void ReceiptsPrintedFromPageTwoMarkOnlyThoseRows()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Drive<FormBill>(app, f =>
                {
                    // The page range set on the dialog limits the print to page 2, the second
                    // customer of the full range.
                    app.When<SelectPrintPreviewDialog>(d => { d.mOK = true; d.FromPage = 2; d.ToPage = 2; d.Close(); });
                    TestApp.Get<RadioButton>(f, "rbRyosyu").Checked = true;
                    Set(f, "textBox1", "1");
                    Set(f, "textBox2", "9999");
                    TestApp.Click(f, "btnPrint_Click");
                });
                Open(app, main, "btnBill_Click");
                Assert.Equal("0,0", Latest(app, 1, "請求発行済,領収発行済"));
                // Only customer 2, on page 2, gets the receipt flag; customers 1 and 3 on other
                // pages keep 0.
                Assert.Equal("0,1", Latest(app, 2, "請求発行済,領収発行済"));
                Assert.Equal("0,0", Latest(app, 3, "請求発行済,領収発行済"));
            }
        }

        [Fact]
        public void BalanceListTotalIsTheSumOfTheLatestBalances()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string total = null;
                int rows = 0, right = 0, client = 0, width = 0, widest = 0;
                Drive<FormZanList>(app, f =>
                {
                    total = TestApp.Get<Label>(f, "labelTotal").Text;
                    var g = TestApp.Get<DataGridView>(f, "dataGridView1");
                    rows = g.Rows.Count;
                    // The balance column as the form shows it, against its widest value in the font its cells are drawn with.
                    right = g.Columns.Cast<DataGridViewColumn>().Take(3).Sum(c => c.Width);
                    client = g.ClientSize.Width;
                    width = g.Columns[2].Width;
                    // The measure uses each cell's formatted text and inherited font, as the grid
                    // draws it, so the comparison holds for thousands separators.
                    widest = g.Rows.Cast<DataGridViewRow>().Max(r => TextRenderer.MeasureText((string)r.Cells[2].FormattedValue, r.Cells[2].InheritedStyle.Font).Width);
                });
                Open(app, main, "btnZanList_Click");
                // 2750 + 10470 + 3630 + 28380
                Assert.Equal("4 件　合計 45,230 円", total);
                Assert.Equal(4, rows);
                // On failure the message gives all four measurements.
                Assert.True(right <= client && width >= widest,
                    "差引残 ends at " + right + " in a grid " + client + " wide, is " + width + " wide for a value " + widest + " wide");
            }
        }

        [Fact]
        public void BulkPaymentOfTransferCustomersRecordsTheTransfer()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string result = null;
                Drive<FormNyukinKoza>(app, f =>
                {
                    // The payment date is set before executing, since it is the date stored on
                    // each booked row.
                    TestApp.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2026, 12, 27);
                    TestApp.Click(f, "btnExec_Click");
                    result = TestApp.Get<Label>(f, "labelResult").Text;
                });
                Open(app, main, "btnNyukinKoza_Click");
                // Only customer 3 pays by transfer, and its whole 3,630 is booked.
                Assert.Equal("1 件　合計 3,630 円を入金しました", result);
                // The booked customer's balance and plan go to 0, while the cash amount stays 0
                // and its date stays empty.
                Assert.Equal("3630,2026/12/27 0:00:00,0,0,0,", Latest(app, 3, "振替額,振替日,差引残,nyukin_plan,集金額,集金日"));
                // cash customers are left alone
                Assert.Equal("0,,2750,2750", Latest(app, 1, "振替額,振替日,差引残,nyukin_plan"));
            }
        }

        [Fact]
        public void BulkPaymentOfCashCustomersLeavesTransferCustomersAlone()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string result = null;
                Drive<FormNyukinSyukin>(app, f =>
                {
                    TestApp.Get<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2026, 12, 5);
                    TestApp.Click(f, "btnExec_Click");
                    result = TestApp.Get<Label>(f, "labelResult").Text;
                });
                Open(app, main, "btnNyukinSyukin_Click");
                // 2750 + 10470 + 28380 = 41,600 for the three cash customers.
                Assert.Equal("3 件　合計 41,600 円を入金しました", result);
                Assert.Equal("10470,2026/12/05 0:00:00", Latest(app, 2, "集金額,集金日"));
                Assert.Equal("28380,2026/12/05 0:00:00", Latest(app, 4, "集金額,集金日"));
                // The transfer customer keeps its balance and plan of 3630, with no transfer or
                // cash amount recorded.
                Assert.Equal("0,,0,,3630,3630", Latest(app, 3, "振替額,振替日,集金額,集金日,差引残,nyukin_plan"));
            }
        }

        [Fact]
        public void NoCustomerToPayGivesAMessage()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // Two registrations, one for each opening of the screen below.
                Drive<FormNyukinKoza>(app, f => TestApp.Click(f, "btnExec_Click"));
                Drive<FormNyukinKoza>(app, f => TestApp.Click(f, "btnExec_Click"));
                Open(app, main, "btnNyukinKoza_Click");
                // The first execution pays the only planned transfer, so the second finds no
                // customer with a planned payment.
                Open(app, main, "btnNyukinKoza_Click");
                Assert.Contains("入金予定のある顧客がありません", app.Messages);
            }
        }

        [Fact]
        public void ChangedPlanIsStoredOnTheLatestRow()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string zan = null;
                Drive<FormModRyokin>(app, f =>
                {
                    // The customer is chosen by typing its number into the combo's text.
                    Set(f, "comboBox1", "0004");
                    TestApp.Click(f, "btnRead_Click");
                    zan = TestApp.Get<Label>(f, "labelZan").Text;
                    Set(f, "tBxPlan", "20000");
                    TestApp.Click(f, "btnSave_Click");
                });
                Open(app, main, "btnNyukinPlanHenko_Click");
                Assert.Equal("差引残 28380", zan);
                // Saving changes only the plan; the balance shown before saving is left as it was.
                Assert.Equal("20000,28380", Latest(app, 4, "nyukin_plan,差引残"));
            }
        }

        [Fact]
        public void PlanMonthOfACustomerIsStored()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Drive<FormNyukinPlanCstm>(app, f =>
                {
                    // The third column of the second row is a check box; ticking it marks that
                    // customer for the next month.
                    TestApp.Get<DataGridView>(f, "dataGridView1").Rows[1].Cells[2].Value = true;
                    TestApp.Click(f, "btnSave_Click");
                });
                Open(app, main, "btnNyukinPlanMonth_Click");
                int m = app.Run(() =>
                {
                    DbFunc.open();
                    // `get_cstm_info` needs an open connection, so it is wrapped in open and
                    // close.
                    var ci = MySub.get_cstm_info("0002");
                    DbFunc.close();
                    return ci.nyukinNextMonth;
                });
                Assert.Equal(1, m);
            }
        }
    }
}
