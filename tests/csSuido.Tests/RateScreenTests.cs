/*
 * Drives the rate menus and the customer rate screens from the main window, and checks what the
 * screens list and what CalcRate, CalcRate2 and CalcRateOnsen hold afterwards. OnScreen registers
 * a When handler for the menu, clicks the button, and rethrows any failure that Later caught
 * inside a screen. Nested screens and yes/no dialogs are answered by further When handlers,
 * registered inside the menu's action before the click that opens them. The failed field belongs
 * to the test instance, which xUnit creates anew for each test.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>
    /// The rate screens (FormRate*, FormRateCstm*) as the rate menus and the main window open them.
    /// A screen that opens another screen or a message box is driven later on its own modal loop
    /// (BeginInvoke), so the harness can answer what it opens; a failure there closes the screen
    /// and is thrown when the menu has closed.
    /// </summary>
    public class RateScreenTests
    {
        /// <summary>
        /// Holds the first exception from any Later action; the ?? keeps that first one, so the
        /// reported failure is the earliest.
        /// </summary>
        Exception failed;

        void Later(Form f, Action a)
        {
            // The action runs later on the form's own modal loop. On failure the form is closed so
            // its loop ends, the menu and app.Run can still return, and OnScreen can throw.
            f.BeginInvoke(new Action(() =>
            {
                try { a(); }
                catch (Exception e) { failed = failed ?? e; f.Close(); }
            }));
        }

        /// <summary>
        /// Rebuilds the step grid from pairs of upper limit and unit price, so the values must come
        /// in pairs; -1 as the last upper limit marks the step with no limit.
        /// </summary>
        static void Steps(Form f, params double[] rateTanka)
        {
            var g = TestApp.Get<DataGridView>(f, "dataGridView1");
            g.Rows.Clear();
            for (int i = 0; i < rateTanka.Length; i += 2) g.Rows.Add(rateTanka[i].ToString(), rateTanka[i + 1].ToString());
        }

        /// <summary>Opens a screen from the main window and runs the action on it, then closes it.</summary>
        void OnScreen<T>(TestApp app, MainForm main, string button, Action<T> a) where T : Form
        {
            // The menu's action and its Close are queued through Later, so they run on the menu's
            // own modal loop, where screens opened from the action can be answered.
            app.When<T>(m => Later(m, () => { a(m); m.Close(); }));
            // Application.Exit in an earlier test (MainFormTests) leaves a quit pending on the UI
            // thread that would end the next nested modal loop; DoEvents takes it.
            app.Run(() => Application.DoEvents());
            app.Run(() => TestApp.Click(main, button));
            // The screen failure is wrapped and thrown only after the menu has closed, so the test
            // fails with the original exception as the inner one.
            if (failed != null) throw new Exception("screen action failed", failed);
        }

        [Fact]
        public void NewWaterRateWithThreeStepsIsSavedAndCharges()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                string listed = null;
                OnScreen<FormRateMenu>(app, main, "btnRateMenu_Click", m =>
                {
                    app.When<FormRate>(f => Later(f, () =>
                    {
                        TestApp.Get<TextBox>(f, "textBoxName").Text = "家庭用";
                        TestApp.Get<TextBox>(f, "textBoxKihon").Text = "1000";
                        // Up to 10 m3 at 0, up to 20 at 100, and above that at 200.
                        Steps(f, 10, 0, 20, 100, -1, 200);
                        TestApp.Click(f, "btnSave_Click");
                    }));
                    TestApp.Click(m, "btnNew_Click");
                    // The new rate gets rank 2 after the two existing ranks, so the menu's third
                    // row and CalcRate.rankname[2] must both show its name.
                    listed = TestApp.Get<DataGridView>(m, "dataGridView1").Rows[2].Cells[1].Value.ToString();
                });
                Assert.Equal("家庭用", listed);
                Assert.Equal("家庭用", CalcRate.rankname[2]);
                // 25 m3: 10 x 0 + 10 x 100 + 5 x 200 = 2000, x 1.10, 1-yen unit, cut off
                Assert.Equal(2200, CalcRate.calcRate(2, 25));
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void ChangingAStepPriceChangesTheCharge()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                // This is the rank 0 charge for 25 m3 before the edit, and the edit must raise it.
                Assert.Equal(2750, CalcRate.calcRate(0, 25));
                OnScreen<FormRateMenu>(app, main, "btnRateMenu_Click", m =>
                {
                    app.When<FormRate>(f => Later(f, () =>
                    {
                        Assert.Equal("一般用", TestApp.Get<TextBox>(f, "textBoxName").Text);
                        // Row 2 is the third step, the one above 20 m3, and its price becomes 300.
                        TestApp.Get<DataGridView>(f, "dataGridView1").Rows[2].Cells[1].Value = "300";
                        TestApp.Click(f, "btnSave_Click");
                    }));
                    TestApp.Click(m, "btnMod_Click");
                });
                // 一般用 25 m3: 10 x 0 + 10 x 150 + 5 x 300 = 3000, x 1.10, 10-yen unit, cut off
                Assert.Equal(3300, CalcRate.calcRate(0, 25));
                Assert.Empty(app.Messages);
            }
        }

        [Fact]
        public void CustomerGivenATypeHasThatRank()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                int rank = -1;
                string listed = null;
                OnScreen<FormRateCstm>(app, main, "btnCstmRate_Click", f =>
                {
                    var g = TestApp.Get<DataGridView>(f, "dataGridView1");
                    g.ClearSelection();
                    // Row 1 is customer 0002. Combo index 1 with btnSet_Click gives it rank 1,
                    // which the grid shows as 業務用 while row 0 keeps 一般用, and get_cstm_info must
                    // read back rank 1.
                    g.Rows[1].Selected = true;
                    TestApp.Get<ComboBox>(f, "comboBox1").SelectedIndex = 1;
                    TestApp.Click(f, "btnSet_Click");
                    listed = g.Rows[1].Cells[0].Value + " " + g.Rows[1].Cells[2].Value + " / " + g.Rows[0].Cells[2].Value;
                    rank = MySub.get_cstm_info("0002").rank;
                });
                Assert.Equal("0002 業務用 / 一般用", listed);
                Assert.Equal(1, rank);
            }
        }

        [Fact]
        public void StepListWithoutMinusOneOrAMissingNameIsRefused()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                int rows = 0;
                OnScreen<FormRateMenu>(app, main, "btnRateMenu_Click", m =>
                {
                    app.When<FormRate>(f => Later(f, () =>
                    {
                        // The first save has no name and is refused with the name message. The
                        // second has a name but no -1 step and is refused with the step message,
                        // so the menu still has 2 rows and rankname 2 entries.
                        Steps(f, 10, 0, 20, 100);
                        TestApp.Click(f, "btnSave_Click");
                        TestApp.Get<TextBox>(f, "textBoxName").Text = "家庭用";
                        TestApp.Click(f, "btnSave_Click");
                        f.Close();
                    }));
                    TestApp.Click(m, "btnNew_Click");
                    rows = TestApp.Get<DataGridView>(m, "dataGridView1").Rows.Count;
                });
                Assert.Equal(new[] { "料金種別を入力してください", "段階料金は19段までで、最終段の上限水量は -1 を入力してください" }, app.Messages);
                Assert.Equal(2, rows);
                Assert.Equal(2, CalcRate.rankname.Length);
            }
        }

        [Fact]
        public void SewerMenuDeletesTheLastRankWithoutTheWaterWarningAndReloads()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                OnScreen<FormRateMenu2>(app, main, "btnRateMenu2_Click", m =>
                {
                    app.When<FormRate2>(f => Later(f, () =>
                    {
                        TestApp.Get<TextBox>(f, "textBoxName").Text = "下水道業務用";
                        Steps(f, 10, 0, -1, 180);
                        TestApp.Click(f, "btnSave_Click");
                    }));
                    // The new sewer rank becomes rank 1, so rankname grows to two entries.
                    TestApp.Click(m, "btnNew_Click");
                    Assert.Equal(2, CalcRate2.rankname.Length);
                    // every customer on water rank 1, none on sewer rank 1
                    DbFunc.cmd.CommandText = "update cstminfo set rank=1";
                    DbFunc.cmd.ExecuteNonQuery();
                    app.When<DialogYesNo>(d => d.DialogResult = DialogResult.Yes);
                    TestApp.Click(m, "btnRm_Click");
                });
                Assert.Empty(app.Messages);
                Assert.Single(CalcRate2.rankname);
            }
        }

        [Fact]
        public void HotSpringMenuDeletesTheLastRankWithoutTheWaterWarningAndReloads()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                Assert.Equal(2, CalcRateOnsen.rankname.Length);
                OnScreen<FormRateMenuOnsen>(app, main, "btnRateMenuOnsen_Click", m =>
                {
                    // rank=1 puts every customer on water rank 1 and rankOnsen=0 leaves none on
                    // hot-spring rank 1; deleting the last hot-spring rank must show no message
                    // and leave one name.
                    DbFunc.cmd.CommandText = "update cstminfo set rank=1, rankOnsen=0";
                    DbFunc.cmd.ExecuteNonQuery();
                    app.When<DialogYesNo>(d => d.DialogResult = DialogResult.Yes);
                    TestApp.Click(m, "btnRm_Click");
                });
                Assert.Empty(app.Messages);
                Assert.Single(CalcRateOnsen.rankname);
            }
        }

        [Fact]
        public void WaterMenuDeleteAllReloads()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                OnScreen<FormRateMenu>(app, main, "btnRateMenu_Click", m =>
                {
                    app.When<DialogYesNo>(d => d.DialogResult = DialogResult.Yes);
                    TestApp.Click(m, "buttonDelAll_Click");
                });
                // After everything is deleted, rankname still holds one entry.
                Assert.Single(CalcRate.rankname);
            }
        }

        [Fact]
        public void SewerMenuRefusesRank100()
        {
            using (var app = new TestApp())
            {
                var main = app.Start();
                bool opened = false;
                // Registered before OnScreen so it catches a FormRate2 opened at any point during
                // the menu's action.
                app.When<FormRate2>(f => { opened = true; f.Close(); });
                OnScreen<FormRateMenu2>(app, main, "btnRateMenu2_Click", m =>
                {
                    // Ranks 1 to 99 are inserted directly, and the Load handler is called again so
                    // the menu sees them; the next new rank would be 100, which must be refused
                    // with the limit message only.
                    for (int r = 1; r < 100; r++)
                    {
                        DbFunc.cmd.CommandText = "insert into Mryokinsyubetu2 (rank,料金種別) values (" + r + ",'x')";
                        DbFunc.cmd.ExecuteNonQuery();
                    }
                    TestApp.Click(m, "FormRateMenu2_Load");
                    TestApp.Click(m, "btnNew_Click");
                });
                Assert.Equal(new[] { "料金種別は、99までしか作成できません" }, app.Messages);
                Assert.False(opened);
            }
        }
    }
}
