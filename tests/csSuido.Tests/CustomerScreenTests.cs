/*
 * Tests open the customer ledger screens from the main window and check the customer, reading and
 * comment tables afterwards. `Drive` posts the test's action into the screen's modal loop, records
 * the first exception and closes the screen; `Open` clicks the main window's button and rethrows
 * that exception. `Scalar` runs one SQL statement and returns its first value as an int.
 * `CountPages` counts the pages a print produces, and `Csv` writes an import file into the test
 * directory.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>The customer ledger screens of the 登録・設定 tab, opened from the main window.</summary>
    public class CustomerScreenTests
    {
        /// <summary>
        /// The first exception from a driven screen, rethrown by `Open`; a new test instance starts
        /// with it null.
        /// </summary>
        Exception failure;

        /// <summary>
        /// Runs the action from the screen's own modal loop, so that the message boxes and screens
        /// it opens are answered too; the screen is closed afterwards.
        /// </summary>
        void Drive<T>(TestApp app, Action<T> a) where T : Form
        {
            app.When<T>(f => f.BeginInvoke((Action)(() =>
            {
                try { a(f); } catch (Exception e) { failure = failure ?? e; } finally { f.Close(); }
            })));
        }

        void Open(TestApp app, MainForm main, string handler)
        {
            app.Run(() => TestApp.Click(main, handler));
            if (failure != null) throw new Exception("screen action failed", failure);
        }

        static int Scalar(TestApp app, string sql)
        {
            return app.Run(() =>
            {
                DbFunc.open();
                DbFunc.cmd.CommandText = sql;
                // Statements that return no row, such as insert or delete, give null here, which
                // `Convert.ToInt32` turns into 0.
                int n = Convert.ToInt32(DbFunc.cmd.ExecuteScalar());
                DbFunc.close();
                return n;
            });
        }

        static void Set(Form f, string box, string text)
        {
            TestApp.Get<Control>(f, box).Text = text;
        }

        /// <summary>Pages the printed document gives, counted inside the preview dialog.</summary>
        static void CountPages(TestApp app, Action<int> pages)
        {
            app.When<SelectPrintPreviewDialog>(d =>
            {
                // The document is printed once more into a separate preview controller, so the
                // count does not depend on the dialog's own rendering.
                var pc = new PreviewPrintController();
                d.Document.PrintController = pc;
                d.Document.Print();
                pages(pc.GetPreviewPageInfo().Length);
                d.Close();
            });
        }

        string Csv(TestApp app, params string[] lines)
        {
            string path = Path.Combine(app.Dir, "cstm.csv");
            // `Encoding.UTF8` writes a byte order mark at the start of the file.
            File.WriteAllLines(path, lines, Encoding.UTF8);
            return path;
        }

        [Fact]
        public void NewCustomerIsInTheSearchAndReadableByKensin()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string proposed = null, addr = null;
                Drive<FormCstmReg>(app, f =>
                {
                    // The number the screen proposes is read before saving; the sample has
                    // customers 1 to 4, so 0005 is next.
                    proposed = TestApp.Get<TextBox>(f, "tBxCstmid").Text;
                    Set(f, "tBxName", "山本 太郎");
                    // Entering the postal code fills the address box, which is read back below.
                    Set(f, "tBxJzip", "509-9902");
                    addr = TestApp.Get<TextBox>(f, "tBxAddr12").Text;
                    Set(f, "tBxMeter", "120");
                    // Index 1 of the account combo is stored as koza 1.
                    TestApp.Get<ComboBox>(f, "cBxKoza").SelectedIndex = 1;
                    TestApp.Click(f, "btnSave_Click");
                });
                Open(app, main, "btnCstmReg_Click");
                Assert.Equal("0005", proposed);
                Assert.Equal("岐阜県さつき市本町", addr);
                Assert.Contains("0005 を登録しました", app.Messages);

                var found = app.Run(() =>
                {
                    TestApp.Get<TextBox>(main, "textBox1").Text = "山本";
                    // The search matches part of the name and lists entries as "number:name".
                    TestApp.Click(main, "buttonSearch_Click");
                    return TestApp.Get<ListBox>(main, "listBox1").Items.Cast<string>().ToArray();
                });
                Assert.Equal(new[] { "0005:山本 太郎" }, found);

                int pmeter = -1;
                Drive<FormKensin>(app, f =>
                {
                    var cbx = TestApp.Get<ComboBox>(f, "comboBox1");
                    cbx.SelectedItem = "0005:山本 太郎";
                    TestApp.Click(f, "btnReadData_Click");
                    // The meter value given at registration becomes the previous reading for the
                    // first meter reading.
                    pmeter = (int)TestApp.Field(f, "pmeter");
                });
                Open(app, main, "btnKensin_Click");
                Assert.Equal(120, pmeter);
                object zan2 = null, oldPmeter = null;
                Drive<FormNyukinEach>(app, f => { TestApp.Get<ComboBox>(f, "comboBox1").SelectedItem = "0005:山本 太郎"; TestApp.Click(f, "btnReadData_Click"); zan2 = TestApp.Field(f, "zan2"); });
                Open(app, main, "btnNyukinEach_Click");
                Drive<FormMchng>(app, f => { TestApp.Get<ComboBox>(f, "comboBox1").SelectedItem = "0005:山本 太郎"; TestApp.Click(f, "btnReadData_Click"); oldPmeter = TestApp.Field(f, "oldPmeter"); });
                Open(app, main, "btnMChng_Click");
                // The values are compared as boxed objects, so the int 0 and the double 120.0 must
                // match their field types too.
                Assert.Equal(new object[] { 0, 120.0 }, new[] { zan2, oldPmeter });
                // The hyphen typed in the postal code is not kept in the stored value.
                Assert.Equal(1, Scalar(app, "select koza from cstminfo where cstmid=5 and jzip='5099902'"));
            }
        }

        [Fact]
        public void ChangingACustomerUpdatesItsTel()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string name = null;
                Drive<FormCstmReg>(app, f =>
                {
                    // Index 1 is the second customer; selecting it loads its fields into the form.
                    TestApp.Get<ComboBox>(f, "cBxCstm").SelectedIndex = 1;
                    name = TestApp.Get<TextBox>(f, "tBxName").Text;
                    Set(f, "tBxTel", "0576-99-0000");
                    TestApp.Click(f, "btnSave_Click");
                });
                Open(app, main, "btnCstmMod_Click");
                Assert.Equal("鈴木 花子", name);
                // Besides the new phone number, the other stored fields of the customer keep their
                // values.
                Assert.Equal(1, Scalar(app, "select count(*) from cstminfo where cstmid=2 and tel='0576-99-0000' and kyoeki=300 and rankOnsen=0"));
            }
        }

        [Fact]
        public void MoveDeleteAndRestoreKeepTheCustomersRows()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string[] backups = null;
                Drive<FormCstmMvRm>(app, f =>
                {
                    var cstm = TestApp.Get<ComboBox>(f, "cBxCstm");
                    cstm.SelectedItem = "0004:田中 正";
                    // The customer is first moved from number 4 to 10 and then reselected under
                    // its new number.
                    Set(f, "tBxTo", "10");
                    TestApp.Click(f, "btnMove_Click");
                    cstm.SelectedItem = "0010:田中 正";
                    TestApp.Click(f, "btnDel_Click");
                    // Deleting keeps a backup under a negative number, shown as "-0001:...".
                    backups = ConfOpt.numCstms4restore;
                    TestApp.Get<ComboBox>(f, "cBxRestore").SelectedIndex = 0;
                    Set(f, "tBxRestoreTo", "7");
                    // Restoring the backup to number 7 takes the customer's rows with it and
                    // removes the backup from the restore list.
                    TestApp.Click(f, "btnRestore_Click");
                });
                Open(app, main, "btnDelMove_Click");
                Assert.Equal(new[] { "-0001:田中 正" }, backups);
                Assert.Contains("0007:田中 正", ConfOpt.numCstmsAll);
                Assert.Empty(ConfOpt.numCstms4restore);
                Assert.Equal(3, Scalar(app, "select count(*) from data where cstmid=7"));
                Assert.Equal(1, Scalar(app, "select count(*) from comment where cstmid=7"));
                // No rows are left under the old number, the moved number or the backup number.
                Assert.Equal(0, Scalar(app, "select count(*) from data where cstmid in (4,10,-1)"));
            }
        }

        [Fact]
        public void MovingOntoANumberInUseIsRefused()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Drive<FormCstmMvRm>(app, f =>
                {
                    // Index 3 is the fourth customer, number 4.
                    TestApp.Get<ComboBox>(f, "cBxCstm").SelectedIndex = 3;
                    Set(f, "tBxTo", "1");
                    TestApp.Click(f, "btnMove_Click");
                });
                Open(app, main, "btnDelMove_Click");
                Assert.Contains("0001 は使用中の顧客番号です", app.Messages);
                // The refused move leaves the customer's three rows where they were.
                Assert.Equal(3, Scalar(app, "select count(*) from data where cstmid=4"));
            }
        }

        [Fact]
        public void ListAndLabelsPrintToPreviewOverAsManyPagesAsNeeded()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                int list1 = 0, labels1 = 0, list2 = 0, labels2 = 0;
                CountPages(app, n => list1 = n);
                Drive<FormCstmListPrint>(app, f => TestApp.Click(f, "btnPrint_Click"));
                Open(app, main, "btnPrintCstmList_Click");
                CountPages(app, n => labels1 = n);
                // Labels are printed for numbers 1 to 9999, that is every customer.
                Drive<FormAtena>(app, f => { Set(f, "textBox1", "1"); Set(f, "textBox2", "9999"); TestApp.Click(f, "btnPrint_Click"); });
                Open(app, main, "buttonCstmAtena_Click");

                // Thirty customers, numbered 101 to 130, are imported, each line holding number,
                // name, an empty field, postal code, address and house number.
                string csv = Csv(app, Enumerable.Range(101, 30).Select(i => i + ",顧客" + i + ",,5099901,岐阜県さつき市湯の里," + i + "番地").ToArray());
                Drive<FormImport>(app, f => { Set(f, "textBox1", csv); TestApp.Click(f, "btnImport_Click"); });
                Open(app, main, "cSVファイルより取込ToolStripMenuItem_Click");
                CountPages(app, n => list2 = n);
                Drive<FormCstmListPrint>(app, f => TestApp.Click(f, "btnPrint_Click"));
                Open(app, main, "btnPrintCstmList_Click");
                CountPages(app, n => labels2 = n);
                Drive<FormAtena>(app, f => { Set(f, "textBox1", "1"); Set(f, "textBox2", "9999"); TestApp.Click(f, "btnPrint_Click"); });
                Open(app, main, "buttonCstmAtena_Click");

                // Four customers fit on one list page and one label page; 34 customers need 2 list
                // pages and 3 label pages.
                Assert.Equal(new[] { 1, 1, 2, 3 }, new[] { list1, labels1, list2, labels2 });
            }
        }

        [Fact]
        public void CsvImportReportsNumbersAlreadyInUse()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string csv = Csv(app, "0001,上書きしない", "0021,中村 三郎,0576-25-1021,5099905,岐阜県さつき市温泉町,2番地,,,W-021,O-021,0,0,2,ﾅｶﾑﾗ,ﾅｶﾑﾗ ｻﾌﾞﾛｳ,7654321,1,0,0,0,2026/12/01,300,40");
                Drive<FormImport>(app, f => { Set(f, "textBox1", csv); TestApp.Click(f, "btnImport_Click"); });
                Open(app, main, "cSVファイルより取込ToolStripMenuItem_Click");
                // Lines already registered are skipped and reported by their line number in the
                // file, after the count of lines imported.
                Assert.Equal("1 件取り込みました\n\n取り込まなかった行\n1 行目: 0001 は登録済みです\n", app.Messages.Last());
                // The existing customer keeps its name, so the import adds new customers and
                // overwrites none.
                Assert.Equal(1, Scalar(app, "select count(*) from cstminfo where cstmid=1 and name='佐藤 一郎'"));
                Assert.Equal(1, Scalar(app, "select count(*) from cstminfo where cstmid=21 and koza=2 and rank=1 and meterNoOnsen='O-021'"));
                // The imported customer also gets a latest reading row carrying both meter
                // readings and the reading date from the file.
                Assert.Equal(1, Scalar(app, "select count(*) from data where cstmid=21 and lastflag=1 and 指針=300 and 指針温泉=40 and 検針日='2026-12-01 00:00:00'"));
            }
        }

        [Fact]
        public void EmptyNameAndUsedNumberAreRefused()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Drive<FormCstmReg>(app, f =>
                {
                    // The first save has an empty name and is refused before the number is
                    // checked.
                    TestApp.Click(f, "btnSave_Click");
                    Set(f, "tBxName", "重複");
                    Set(f, "tBxCstmid", "0003");
                    TestApp.Click(f, "btnSave_Click");
                });
                Open(app, main, "btnCstmReg_Click");
                // The last two messages are the two refusals, in order.
                Assert.Equal(new[] { "氏名を入力してください", "0003 は使用中の顧客番号です" }, app.Messages.Skip(app.Messages.Count - 2));
                // The sample's four customers remain, so neither save added a row.
                Assert.Equal(4, Scalar(app, "select count(*) from cstminfo"));
            }
        }

        [Fact]
        public void ReadingOrderIsSaved()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Drive<FormJun>(app, f =>
                {
                    var grid = TestApp.Get<DataGridView>(f, "dataGridView1");
                    // The third column holds the reading order; it is entered as text.
                    grid.Rows[0].Cells[2].Value = "9";
                    TestApp.Click(f, "btnSave_Click");
                });
                Open(app, main, "buttonJun_Click");
                Assert.Equal(9, Scalar(app, "select kensinjun from cstminfo where cstmid=1"));
            }
        }

        [Fact]
        public void AddressIsAddedToTheCityList()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                int rows = 0;
                // Registered before the menu, so the sub screen is driven when the menu's New
                // button opens it.
                Drive<FormAddressSub2>(app, f => { Set(f, "textBoxName", "岐阜県さつき市新町"); TestApp.Click(f, "buttonSave_Click"); });
                Drive<FormAddressMenu>(app, f =>
                {
                    TestApp.Click(f, "btnNew_Click");
                    rows = TestApp.Get<DataGridView>(f, "dataGridView1").Rows.Count;
                });
                Open(app, main, "btnAddr4Cstm_Click");
                // The menu's grid is read after the new address was saved, giving 5 rows.
                Assert.Equal(5, rows);
                Assert.Equal(1, Scalar(app, "select count(*) from pre_jusyo2 where city=0 and code=4 and jusyo='岐阜県さつき市新町'"));
            }
        }

        [Fact]
        public void HistoryOfFortyRowsWithoutChargesPrintsOnOnePage()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // 37 older readings with no stored charge make 40 rows, one full page, with the sample's three.
                Scalar(app, "WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i+1 FROM n WHERE i<37) "
                    + "INSERT INTO data (cstmid,検針日,料金,gesui,lastflag) SELECT 1, date('2023-01-01','+'||i||' month')||' 00:00:00', NULL, NULL, 0 FROM n");
                int pages = -1;
                // `PreviewPages` clicks the screen's button and returns the preview's page count.
                Drive<FormCstmPrint>(app, f => { TestApp.Get<ComboBox>(f, "comboBox1").SelectedItem = "0001:佐藤 一郎"; pages = app.PreviewPages(f, "button1_Click"); });
                Open(app, main, "btnCstmPrint_Click");
                Assert.Equal(1, pages);
            }
        }

        [Fact]
        public void EmptyAreaListChangesAndDeletesNothing()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // The area table is left with only the -1 row, so the list has no real area to
                // change or delete.
                Scalar(app, "delete from Tarea");
                Scalar(app, "insert into Tarea (id,headnum,name) values (-1,0,'未設定')");
                // Confirmation questions are answered Yes, so a refusal cannot come from the
                // dialog.
                app.When<DialogYesNo>(d => d.DialogResult = DialogResult.Yes);
                Drive<FormAreaMenu>(app, f => { TestApp.Click(f, "btnMod_Click"); TestApp.Click(f, "btnDel_Click"); });
                Open(app, main, "btnAreaReg_Click");
                // The -1 row survives both the change and the delete.
                Assert.Equal(1, Scalar(app, "select count(*) from Tarea where id=-1"));
            }
        }
    }
}
