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
                    TestApp.Click(main, "終了ToolStripMenuItem_Click");
                });
                Assert.Equal("10", File.ReadAllLines(Path.Combine(app.Dir, "C:/0csSuido4onsen/set/fs1"))[0]);
                var again = app.Start();
                Assert.Equal(10f, app.Run(() => again.Font.Size));
            }
        }
    }
}
