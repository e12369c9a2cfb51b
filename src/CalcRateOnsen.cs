/*
 * Prices quantities from the MryokinsyubetuOnsen and TryokinOnsen tables, loaded the same way as
 * CalcRate, ryosuiki included. calcRate walks the tiers from zero without kihon. When
 * ConfOpt.genryo_tyosei is 1 and the rank's tyosei_each is 0, it adds the whole quantity times
 * ConfOpt.tyosei_gaku. It then applies tax and rounds by the rank's round10 and round2 flags.
 * kihon and ryosuiki are read separately through the getters, and confRate must run before any of
 * them.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;


namespace csSuido
{
    class CalcRateOnsen
    {
        static DataTable dtbl;
        static string sqlStr;
        public static double[] kihon;                             //基本料金
        public static int[] ryosuiki;
        /// <summary>
        /// Cumulative tier upper bounds indexed by rank and tier. Column 0 is tier 1's lower bound,
        /// and -1 marks an open-ended tier.
        /// </summary>
        public static double[,] rateAry;      //上限：段数　　20段目を未定義の値と想定しています。
        public static double[,] tankaAry;    //上限：段数　　　　　　　　　　　　　　　　　　　　　　
        public static int[] round10;
        public static int[] round2;
        public static int[] tyosei_each;
        static int rowNum = 0;
        public static String[] rankname;
        public static String[] rankymd;

        /// <summary>
        /// Set at type initialisation and overwritten from ConfOpt.tax on each calcRate call.
        /// </summary>
        public static double tax = ConfOpt.tax;

        public static void confRate()
        {
            sqlStr = "select rank,料金種別,十円単位,四捨五入,基本料金,tyosei_each,改定年月日,量水器 from MryokinsyubetuOnsen order by rank";

            DbFunc.createAdapter(sqlStr);

            dtbl = new DataTable();		//仮想テーブル
            DbFunc.adpt.Fill(dtbl);
            // Arrays are sized by the row count and indexed by rank, so ranks must be 0 to
            // rowNum-1.
            rowNum = dtbl.Rows.Count;

            kihon = new double[rowNum];
            ryosuiki = new int[rowNum];
            rateAry = new double[rowNum, 21];    //上限：段数　　20段目を未定義の値と想定しています。
            tankaAry = new double[rowNum, 21];
            round10 = new int[rowNum];
            round2 = new int[rowNum];
            tyosei_each = new int[rowNum];
            rankname = new String[rowNum];
            rankymd = new String[rowNum];

            int rtmp = 0;

            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                rtmp = int.Parse(dtbl.Rows[i]["rank"].ToString());
                rankname[rtmp] = dtbl.Rows[i]["料金種別"].ToString();
                round10[rtmp] = int.Parse(dtbl.Rows[i]["十円単位"].ToString());
                round2[rtmp] = int.Parse(dtbl.Rows[i]["四捨五入"].ToString());
                kihon[rtmp] = double.Parse(dtbl.Rows[i]["基本料金"].ToString());
                ryosuiki[rtmp] = int.Parse(dtbl.Rows[i]["量水器"].ToString());
                tyosei_each[rtmp] = int.Parse(dtbl.Rows[i]["tyosei_each"].ToString());
                // Substring(0, 10) throws on shorter text.
                rankymd[rtmp] = dtbl.Rows[i]["改定年月日"].ToString().Substring(0, 10);
            }
            // Each rank's tier query reuses DbFunc.cmd, and the reader must be closed before the
            // next ExecuteReader.
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                rtmp = int.Parse(dtbl.Rows[i]["rank"].ToString());
                DbFunc.cmd.CommandText = "select index,rateAry,tanka from TryokinOnsen " +
                                    " where rank=" + rtmp.ToString() + " order by index";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();

                int k = 0;
                while (DbFunc.reader.Read())
                {
                    // index becomes the column directly and must lie in 0 to 20.
                    k = System.Convert.ToInt16(DbFunc.reader[0]);
                    rateAry[rtmp, k] = System.Convert.ToDouble(DbFunc.reader[1]);
                    tankaAry[rtmp, k] = System.Convert.ToDouble(DbFunc.reader[2]);
                }
                DbFunc.reader.Close();

            }

        }
        ////水量から料金額を返す．消費税を掛けることも可能
        public static int calcRate(string rank, double m)
        {
            CalcRateOnsen.tax = ConfOpt.tax;
            return calcRate(int.Parse(rank), m);
        }
        public static int calcRate(int rank, double m)
        {
            CalcRateOnsen.tax = ConfOpt.tax;
            int i;
            double M;
            int ch10 = 0, ch2 = 0;
            double w, volume = 0.0;
            // Negative quantities return 0 without reading any table.
            if (m < 0)
                return 0;
            // Saved because m is consumed by the tier walk, while the adjustment needs the full
            // quantity.
            M = m;
            ch10 = round10[rank];
            ch2 = round2[rank];
            // Starts at zero, so the basic charge stays out of this amount.
            volume = 0.0;
            for (i = 1; i < 20; i++)
            {

                // An open-ended tier charges all remaining quantity at its price and stops.
                if (CalcRateOnsen.rateAry[rank, i] == -1)
                {
                    volume = volume + m * CalcRateOnsen.tankaAry[rank, i];
                    break;
                }
                // Example: bounds 0,5,-1, tanka 80 and 120, m=8. Tier 1 gives w=3 and charges 400.
                // Tier 2 is open-ended and adds 360, for a total of 760.
                w = m - (CalcRateOnsen.rateAry[rank, i] - CalcRateOnsen.rateAry[rank, i - 1]);
                if (w > 0)
                {
                    volume = volume + (CalcRateOnsen.rateAry[rank, i] - CalcRateOnsen.rateAry[rank, i - 1]) * CalcRateOnsen.tankaAry[rank, i];
                }
                else
                {
                    volume = volume + m * CalcRateOnsen.tankaAry[rank, i];
                    break;
                }
                m = w;
            }
            // Adjustment applies only when enabled globally and this rank's tyosei_each is 0.
            if (ConfOpt.genryo_tyosei == 1 && tyosei_each[rank]==0)
            {
                volume += M * ConfOpt.tyosei_gaku;
            }
            volume = volume * tax;
            // With both flags at 1, 760 times a tax of 1.1 is 836, which becomes 84 tens, or 840.
            if (ch10 == 1)
            {
                if (ch2 == 1)
                    volume = (int)((volume + 5.0) / 10.0);
                else
                    volume = (int)((volume + 0.0) / 10.0);
                volume = (int)(volume * 10.0);
            }
            else
            {
                // Rounds half up to whole units, or truncates when round2 is not 1.
                if (ch2 == 1)
                    volume = (int)(volume + 0.5);
                else
                    volume = (int)(volume);
            }
            return (int)volume;
        }


        public static int get_kihon(int rnk)
        {
            // Truncates the stored double.
            return (int)kihon[rnk];
        }
        public static int get_kihon(string rnk)
        {
            return (int)kihon[int.Parse(rnk)];
        }
        public static int get_ryosuiki(int rnk)
        {
            // Returns the value loaded from the 量水器 column for that rank.
            return ryosuiki[rnk];
        }
        public static int get_ryosuiki(string rnk)
        {
            return ryosuiki[int.Parse(rnk)];
        }
    }
}
