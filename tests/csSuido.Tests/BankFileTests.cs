/*
 * Tests make the bank transfer file through the transfer screen and check its bytes, decoded as
 * Shift_JIS, at fixed offsets. They then rebuild that file as a returned result and feed it to the
 * result list, import and payment screens. Each screen is reached the same way: `app.When`
 * registers a handler for the screen before `app.Run` clicks the main window's button. `Later`
 * then posts the screen's own click into its message loop and closes the screen. Each test builds
 * its own `TestApp` inside `using`.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>The bank transfer file (全銀協 口座振替, 120-byte records): writing, listing the returned file, and booking its payments.</summary>
    public class BankFileTests
    {
        /// <summary>
        /// Half-width katakana take one byte each in Shift_JIS, so a character offset in a decoded
        /// record equals its byte offset in the 120-byte record.
        /// </summary>
        static readonly Encoding sjis = Encoding.GetEncoding("shift_jis");

        static string Fd(TestApp app, string name)
        {
            // On a system where a drive-letter path is not rooted, as on Unix, `Path.Combine`
            // nests the fd folder under the test directory. Where it is rooted, `Path.Combine`
            // returns it as given and `app.Dir` is ignored.
            return Path.Combine(app.Dir, "C:/0csSuido4onsen/fd", name);
        }

        /// <summary>Writes the transfer file of bank index (1 さつき銀行, 2 若葉信用金庫) through FormTrns.</summary>
        static void MakeFile(TestApp app, MainForm main, int bank)
        {
            // The handler is registered before `Run` opens the screen. The bank argument is
            // 1-based and the combo index 0-based, so bank 1 selects index 0.
            app.When<FormTrns>(f =>
            {
                TestApp.Get<ComboBox>(f, "comboBox1").SelectedIndex = bank - 1;
                // The click is posted rather than made here, so the file is written from inside
                // the screen's modal loop and its message box reaches `app.Messages`.
                Later(f, () => TestApp.Click(f, "btnMake_Click"));
            });
            // `Run` returns only after the transfer screen has been closed by `Later`.
            app.Run(() => TestApp.Click(main, "btnTrns_Click"));
        }

        /// <summary>The sample bank's file given back with CRLF: customer 3 and an unknown 9999, with the result codes.</summary>
        static void Returned(string from, string to, char code3, char code9999)
        {
            // The written file has no line breaks, so `b.Length / 120` counts its records: header,
            // one data record, trailer and end record for the single transfer customer.
            byte[] b = File.ReadAllBytes(from);
            byte[][] r = Enumerable.Range(0, b.Length / 120).Select(i => b.Skip(i * 120).Take(120).ToArray()).ToArray();
            // The copy of the data record gets a customer code ending in 9999 at offset 91, so the
            // booking step finds no customer for it.
            byte[] other = (byte[])r[1].Clone();
            sjis.GetBytes("00000000000000009999").CopyTo(other, 91);
            // Offset 111 of a data record holds the one-character result code.
            r[1][111] = (byte)code3;
            other[111] = (byte)code9999;
            // Five records each followed by CR LF give 5 * 122 = 610 bytes. Source and target may
            // be the same path, because the whole file is read before it is written.
            File.WriteAllBytes(to, new[] { r[0], r[1], other, r[2], r[3] }.SelectMany(x => x.Concat(new byte[] { 13, 10 })).ToArray());
        }

        /// <summary>Runs the action after the When handler, in the screen's own loop (so its message boxes are answered), then closes the screen.</summary>
        static void Later(Form f, System.Action a)
        {
            // `BeginInvoke` runs the action after the `When` handler has returned and the form's
            // own loop is pumping. Message boxes it opens are therefore answered by the test, and
            // the form is closed after the action.
            f.BeginInvoke((MethodInvoker)(() => { a(); f.Close(); }));
        }

        static string[] Rows(DataGridView g)
        {
            // Each row becomes its cell values joined by '|', for example "0003|name|3,630|0 振替済".
            // A null cell value adds nothing between its bars.
            return g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        [Fact]
        public void TransferFileHoldsTheCustomersAmountAndTheTrailerTotals()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                MakeFile(app, main, 1);
                byte[] b = File.ReadAllBytes(Fd(app, "satuki.txt"));
                // One transfer customer gives four records: header, data, trailer and end.
                Assert.Equal(4 * 120, b.Length);
                string head = sjis.GetString(b, 0, 120), data = sjis.GetString(b, 120, 120), trail = sjis.GetString(b, 240, 120);
                Assert.StartsWith("19101234567890ｻﾂｷｴﾝｵﾝｾﾝｷﾖｳｷﾕｳ(ｶ", head);
                // The 23 characters from offset 54 are compared with their trailing space padding
                // removed.
                Assert.Equal("12270599ｻﾂｷｷﾞﾝｺｳ", head.Substring(54, 4 + 4 + 15).TrimEnd());
                Assert.Equal("ﾀｶﾊｼ ｹﾝﾀ", data.Substring(50, 30).Trim());
                Assert.Equal("0123456", data.Substring(43, 7));
                // The 32 characters from offset 80 are a zero-padded 10-digit amount (3630), one
                // character, the 20-digit customer code for customer 3, and one more character.
                Assert.Equal("0000003630" + "0" + "00000000000000000003" + "0", data.Substring(80, 32));
                // The trailer starts with record type 8, then a 6-digit count (1) and a 12-digit
                // total (3630) matching the single data record.
                Assert.Equal("8" + "000001" + "000000003630", trail.Substring(0, 19));
                // Byte 360 is the first byte of the fourth record, the end record's type.
                Assert.Equal('9', (char)b[360]);
                Assert.Contains(app.Messages, m => m.Contains("件数 1 件　合計 3,630 円"));
            }
        }

        [Fact]
        public void KaigyoEndsEachRecordWithCrlfAndEndoffileAddsTheEofMark()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // Both options are set on the bank's loaded settings before the file is made, so
                // the writer sees them for this run only.
                ConfOpt.banks[1].kaigyo = "1";
                ConfOpt.banks[1].endoffile = "1";
                MakeFile(app, main, 1);
                byte[] b = File.ReadAllBytes(Fd(app, "satuki.txt"));
                // With both options each record takes 122 bytes and one EOF byte follows: 4 * 122
                // + 1 = 489.
                Assert.Equal(4 * 122 + 1, b.Length);
                // The CR LF pairs sit at 120 + k * 122 for k = 0 to 3.
                Assert.All(new[] { 120, 242, 364, 486 }, i => Assert.Equal("\r\n", sjis.GetString(b, i, 2)));
                // Index 488 is the last byte, after the fourth CR LF.
                Assert.Equal(0x1A, b[488]);
            }
        }

        [Fact]
        public void BankWithNoTransferCustomersGivesAMessageAndNoFile()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // Bank index 2 has no customer set to transfer in the sample data.
                MakeFile(app, main, 2);
                Assert.Contains("若葉信用金庫 の振替対象の顧客はいません", app.Messages);
                Assert.False(File.Exists(Fd(app, "wakaba.txt")));
            }
        }

        [Fact]
        public void ReturnedFileIsListedWithTheResultInWordsAndPrinted()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                MakeFile(app, main, 1);
                // The returned file replaces the written one in place, so the result screen finds
                // it in fd under the bank's own name.
                Returned(Fd(app, "satuki.txt"), Fd(app, "satuki.txt"), '0', '1');
                string[] rows = null;
                bool preview = false;
                // Printing opens the preview dialog; closing it at once only records that it
                // appeared.
                app.When<SelectPrintPreviewDialog>(d => { preview = true; d.Close(); });
                app.When<FormKekka>(f =>
                {
                    // Index 0 selects the file, which fills the grid before the rows are read.
                    TestApp.Get<ComboBox>(f, "comboBox1").SelectedIndex = 0;
                    rows = Rows(TestApp.Get<DataGridView>(f, "dataGridView1"));
                    Later(f, () => TestApp.Click(f, "btnPrint_Click"));
                });
                app.Run(() => TestApp.Click(main, "btnKekka_Click"));
                // The matched customer shows the name from the customer table, while the unknown
                // 9999 shows the kana name carried in its record. Each result code is shown with
                // its words.
                Assert.Equal(new[] { "0003|高橋 健太|3,630|0 振替済", "9999|ﾀｶﾊｼ ｹﾝﾀ|3,630|1 資金不足" }, rows);
                Assert.True(preview);
            }
        }

        [Fact]
        public void ImportCopiesThePickedFileIntoFdAndListsIt()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                MakeFile(app, main, 1);
                // The picked file lies outside fd, so the import has to copy it there under the
                // same name.
                string picked = Path.Combine(app.Dir, "kekka.txt");
                Returned(Fd(app, "satuki.txt"), picked, '4', '8');
                string[] rows = null;
                app.When<FormKekka>(f =>
                {
                    TestApp.Get<TextBox>(f, "tBxFile").Text = picked;
                    // The import is clicked directly here, not through `Later`, and the rows are
                    // read right after it.
                    TestApp.Click(f, "btnImport_Click");
                    rows = Rows(TestApp.Get<DataGridView>(f, "dataGridView1"));
                    f.Close();
                });
                app.Run(() => TestApp.Click(main, "fDデータから取込ToolStripMenuItem_Click"));
                // The copy keeps the picked file's name.
                Assert.True(File.Exists(Fd(app, "kekka.txt")));
                Assert.Equal(new[] { "0003|高橋 健太|3,630|4 依頼書なし", "9999|ﾀｶﾊｼ ｹﾝﾀ|3,630|8 委託者の都合" }, rows);
            }
        }

        [Fact]
        public void ImportingTheResultBooksTheTransferAndListsUnmatchedRecords()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                MakeFile(app, main, 1);
                // Both records carry result code 0, so each is a successful transfer, and only the
                // one that matches a customer can be booked.
                Returned(Fd(app, "satuki.txt"), Fd(app, "kekka.txt"), '0', '0');
                string result = null, unmatched = null;
                app.When<FormNyukinFromFile>(f =>
                {
                    TestApp.Get<TextBox>(f, "tBxFile").Text = Fd(app, "kekka.txt");
                    // Executing inside the screen's loop lets the confirmation and result messages
                    // be answered before the label and list are read.
                    Later(f, () =>
                    {
                        TestApp.Click(f, "btnExec_Click");
                        result = TestApp.Get<Label>(f, "lblResult").Text;
                        unmatched = string.Join(";", TestApp.Get<ListBox>(f, "listBox1").Items.Cast<string>());
                    });
                });
                app.Run(() => TestApp.Click(main, "btnFromFile_Click"));
                Assert.StartsWith("入金処理 1 件　合計 3,630 円", result);
                // Each unmatched record is listed as code, kana name and amount, joined here by
                // ';'.
                Assert.Equal("9999 ﾀｶﾊｼ ｹﾝﾀ 3,630", unmatched);
                string row = app.Run(() =>
                {
                    DbFunc.open();
                    // The row with `lastflag=1` is the customer's latest reading, the row the
                    // booking is expected to change.
                    DbFunc.cmd.CommandText = "select 振替額, 振替日, 差引残, nyukin_plan from data where lastflag=1 and cstmid=3";
                    DbFunc.reader = DbFunc.cmd.ExecuteReader();
                    DbFunc.reader.Read();
                    // `Substring(5, 5)` drops the four-digit year and its separator and keeps the
                    // month and day.
                    string s = DbFunc.reader[0] + "|" + DbFunc.reader[1].ToString().Substring(5, 5) + "|" + DbFunc.reader[2] + "|" + DbFunc.reader[3];
                    DbFunc.reader.Close();
                    DbFunc.close();
                    return s;
                });
                // After booking, the transferred amount is stored, and both the remaining balance
                // and the planned payment are zero.
                Assert.Equal("3630|12/27|0|0", row);
            }
        }
    }
}
