/*
 * Starts the main window through TestApp and checks four things: its title on the sample database,
 * the customer search, the font size kept across an exit and a restart, and the window each button
 * or menu handler opens. Handlers are invoked by name through TestApp.Click on the UI thread
 * inside app.Run. In the last test, every window a click opens is recorded and closed by a
 * When<Form> handler, so the click can return.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>The main window, started as Program.Main starts it.</summary>
    public class MainFormTests
    {
        [Fact]
        public void StartsOnTheSampleDatabaseAsTrial()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // The title must match exactly, including the space after 体験版, and the database
                // file must exist under the test's C: folder once the window has started.
                Assert.Equal("水道検針管理 体験版 ", app.Run(() => main.Text));
                Assert.True(File.Exists(Path.Combine(app.Dir, "C:/0csSuido4onsen/data/csSuido4onsen.mdb")));
            }
        }

        [Fact]
        public void SearchListsACustomerByPartOfTheName()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // The search runs on the UI thread inside app.Run, which hands back the string
                // built there as count:first item; the expected value means exactly one match,
                // customer 0002.
                var items = app.Run(() =>
                {
                    TestApp.Get<TextBox>(main, "textBox1").Text = "花子";
                    TestApp.Click(main, "buttonSearch_Click");
                    return TestApp.Get<ListBox>(main, "listBox1").Items.Count + ":" + TestApp.Get<ListBox>(main, "listBox1").Items[0];
                });
                Assert.Equal("1:0002:鈴木 花子", items);
            }
        }

        [Fact]
        public void FontSizeIsWrittenOnExitAndRestored()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                app.Run(() =>
                {
                    TestApp.Get<ToolStripComboBox>(main, "toolStripComboBox1").Text = "10";
                    // The exit handler writes the chosen size as the first line of set/fs1.
                    TestApp.Click(main, "終了ToolStripMenuItem_Click");
                });
                Assert.Equal("10", File.ReadAllLines(Path.Combine(app.Dir, "C:/0csSuido4onsen/set/fs1"))[0]);
                // The second Start uses the same app.Dir, so it reads the fs1 written on exit and
                // the new window's font size is 10.
                var again = app.Start();
                Assert.Equal(10f, app.Run(() => again.Font.Size));
            }
        }
    

        /// <summary>
        /// Each pair names a handler and the one window type it must open; several handlers share a
        /// window, such as both send buttons opening FormToHandyData and both customer buttons
        /// opening FormCstmReg.
        /// </summary>
        [Theory]
        [InlineData("btnMkKpaper_Click", "FormMkKpaper")]
        [InlineData("btnKensin_Click", "FormKensin")]
        [InlineData("btnBill_Click", "FormBill")]
        [InlineData("btnTrns_Click", "FormTrns")]
        [InlineData("btnKekka_Click", "FormKekka")]
        [InlineData("fDデータから取込ToolStripMenuItem_Click", "FormKekka")]
        [InlineData("btnSet1_Click", "FormOptions")]
        [InlineData("btnMChng_Click", "FormMchng")]
        [InlineData("btnMChngOnsen_Click", "FormMchngOnsen")]
        [InlineData("btnNyukinEach_Click", "FormNyukinEach")]
        [InlineData("btnNyukinKoza_Click", "FormNyukinKoza")]
        [InlineData("btnNyukinSyukin_Click", "FormNyukinSyukin")]
        [InlineData("btnFromFile_Click", "FormNyukinFromFile")]
        [InlineData("btnZanList_Click", "FormZanList")]
        [InlineData("btnToHandyData_Click", "FormToHandyData")]
        [InlineData("btnToHandyDataSyukin_Click", "FormToHandyData")]
        [InlineData("btnFromHandy_Click", "FormFromHandy")]
        [InlineData("btnFromHandySyukin_Click", "FormFromHandy")]
        [InlineData("レスキューモードToolStripMenuItem_Click", "FormFromHandy")]
        [InlineData("btnDelZdata_Click", "FormLAN")]
        [InlineData("btnCommentAll_Click", "FormCommentAll")]
        [InlineData("btnEachComment_Click", "FormCommentEach")]
        [InlineData("btnRateMenu_Click", "FormRateMenu")]
        [InlineData("btnRateMenu2_Click", "FormRateMenu2")]
        [InlineData("btnRateMenuOnsen_Click", "FormRateMenuOnsen")]
        [InlineData("btnCstmRate_Click", "FormRateCstm")]
        [InlineData("btnCstmRate2_Click", "FormRateCstm2")]
        [InlineData("btnCstmRateOnsen_Click", "FormRateCstmOnsen")]
        [InlineData("btnCstmReg_Click", "FormCstmReg")]
        [InlineData("btnCstmMod_Click", "FormCstmReg")]
        [InlineData("btnDelMove_Click", "FormCstmMvRm")]
        [InlineData("btnCstmPrint_Click", "FormCstmPrint")]
        [InlineData("btnPrintCstmList_Click", "FormCstmListPrint")]
        [InlineData("buttonCstmAtena_Click", "FormAtena")]
        [InlineData("buttonJun_Click", "FormJun")]
        [InlineData("cSVファイルより取込ToolStripMenuItem_Click", "FormImport")]
        [InlineData("btnAddr4Cstm_Click", "FormAddressMenu")]
        [InlineData("btnAreaReg_Click", "FormAreaMenu")]
        [InlineData("btnKyoekiHaisui_Click", "FormKyoeki")]
        [InlineData("btnBankReg_Click", "FormBankMenu")]
        [InlineData("btnYagoTantoEtc_Click", "FormYagoTantoEtc")]
        [InlineData("btnNyukinPlanMonth_Click", "FormNyukinPlanCstm")]
        [InlineData("btnNyukinPlanHenko_Click", "FormModRyokin")]
        [InlineData("バージョン情報ToolStripMenuItem_Click", "AboutBox1")]
        [InlineData("バックアップToolStripMenuItem1_Click", "FormBackup")]
        [InlineData("復元ToolStripMenuItem_Click", "FormBackup")]
        [InlineData("ライセンスキーの入力ToolStripMenuItem_Click", "FormLisence")]
        public void EachButtonOpensItsWindow(string handler, string screen)
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                var opened = new List<string>();
                // When<Form> catches every form the click opens, so a handler that opens none,
                // two, or the wrong type fails the equality check; closing each one lets the click
                // return.
                app.When<Form>(f => { opened.Add(f.GetType().Name); f.Close(); });
                app.Run(() => TestApp.Click(main, handler));
                Assert.Equal(new[] { screen }, opened);
            }
        }
    }
}
