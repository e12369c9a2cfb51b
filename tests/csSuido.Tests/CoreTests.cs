/*
 * Tests check what start-up loads from the sample database into static settings, then the tariff
 * calculators, the licence state and the date and rounding helpers. `Loaded` starts the app and
 * opens the database through `app.Run`, and each test that calls it closes the database at its
 * end. The date and rounding checks call static helpers only and need no app.
 */
using System;
using Xunit;

namespace csSuido.Tests
{
    /// <summary>The start-up loaders, tariffs, licence and date rules against the sample database.</summary>
    public class CoreTests
    {
        static void Loaded(TestApp app)
        {
            app.Start();
            app.Run(() => DbFunc.open());
        }

        [Fact]
        public void LoadersReadTheSampleDatabase()
        {
            using (var app = new TestApp())
            {
                Loaded(app);
                Assert.Equal(4, ConfOpt.cstm_keta);
                // The tax factor is compared to three decimal places, since it is a floating
                // value.
                Assert.Equal(1.10, ConfOpt.tax, 3);
                Assert.Equal("{0:D4}", ConfOpt.cstmidFmt);
                Assert.Equal("0001:佐藤 一郎", ConfOpt.numCstms[0]);
                Assert.Equal("集金", ConfOpt.banks[0].bank_name);
                Assert.Equal("さつき銀行", ConfOpt.banks[1].bank_name);
                Assert.Equal("さつき苑温泉供給株式会社", ConfOpt.yago[4]);
                Assert.Equal("山田次郎", ConfOpt.tanto[1]);
                Assert.Equal("一般用", CalcRate.rankname[0]);
                app.Run(() => DbFunc.close());
            }
        }

        [Fact]
        public void TariffsChargeFromTheSampleRates()
        {
            using (var app = new TestApp())
            {
                Loaded(app);
                Assert.Equal(820, CalcRate.calcRate(0, 15));
                // A usage of 10 costs 0 under this tariff, while 15 costs 820.
                Assert.Equal(0, CalcRate.calcRate(0, 10));
                Assert.Equal(1760, CalcRate2.calcRate(0, 15));
                Assert.Equal(4400, CalcRateOnsen.calcRate(0, 15));
                Assert.Equal(1650, CalcRate.get_kihon(0));
                app.Run(() => DbFunc.close());
            }
        }

        [Fact]
        public void AnUnknownRateTypeIsFoundThroughTheMissingRow()
        {
            using (var app = new TestApp())
            {
                Loaded(app);
                app.Run(() =>
                {
                    // No rate table row exists for rank 7. The loader reports that through
                    // `rankchk` false and falls back to rank 0, while an untouched customer still
                    // passes.
                    DbFunc.cmd.CommandText = "update cstminfo set rank=7 where cstmid=1";
                    DbFunc.cmd.ExecuteNonQuery();
                    var ci = MySub.get_cstm_info("0001");
                    Assert.False(ci.rankchk);
                    Assert.Equal(0, ci.rank);
                    Assert.True(MySub.get_cstm_info("0002").rankchk);
                    DbFunc.close();
                });
            }
        }

        [Fact]
        public void TheProgramStaysTrial()
        {
            using (var app = new TestApp())
            {
                Loaded(app);
                // The sample database holds no valid licence, so the check stays false.
                Assert.False(LicenseCheck.ok);
                app.Run(() => DbFunc.close());
            }
        }

        [Fact]
        public void DateAndRoundingRules()
        {
            Assert.Equal("2026/12/31", MySub.date_calc("2026/12/01", 30));
            // The first argument may be wrapped in '#'. When it is the earlier date, the count of
            // days is negative: -30 here.
            Assert.Equal(-30, MySub.date_diff("#2026/11/01#", "2026/12/01"));
            Assert.Equal("2026/12/01", MySub.dateAddSlash("20261201"));
            Assert.Equal("2026/12", MySub.dateAddSlash2("202612"));
            Assert.False(MySub.dateCheck("2026/13/01"));
            // Halves round away from zero on both signs: 1.25 gives 1.3 and -1.25 gives -1.3.
            Assert.Equal(1.3, MySub.ToHalfAdjust(1.25, 1));
            Assert.Equal(-1.3, MySub.ToHalfAdjust(-1.25, 1));
            // An empty string counts as 0.
            Assert.Equal(0, MySub.ToHalfAdjust("", 1));
        }
    }
}
