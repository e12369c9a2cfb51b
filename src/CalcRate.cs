/*
 * Loads per-rank settings from Mryokinsyubetu and tier rows from Tryokin into static arrays, then
 * turns a quantity into a charge. confRate must run before calcRate, get_kihon or get_ryosuiki,
 * since those only read the arrays it fills. calcRate charges each tier's width at that tier's
 * tanka, multiplies by tax and rounds by the rank's round10 and round2 flags. kihon is not added
 * by calcRate; callers read it through get_kihon.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;


namespace csSuido
{
    class CalcRate
    {
        static DataTable dtbl;
        static string sqlStr;
        public static double [] kihon  ;                             //基本料金
        public static int[] ryosuiki;
        /// <summary>
        /// Row is the rank and column is the Tryokin index; each value is a tier's cumulative upper
        /// bound. Column 0 is the lower bound of tier 1 and stays 0 unless a row with index 0
        /// exists. A value of -1 marks an open-ended tier.
        /// </summary>
        public static double[,] rateAry;      //上限：段数　　20段目を未定義の値と想定しています。
        /// <summary>
        /// Unit price per tier, laid out like rateAry.
        /// </summary>
        public static double[,] tankaAry ;    //上限：段数　　　　　　　　　　　　　　　　　　　　　　
        /// <summary>
        /// round10 set to 1 rounds the taxed amount to tens; round2 set to 1 rounds half up,
        /// otherwise the amount is truncated.
        /// </summary>
        public static int[] round10;
        public static int[] round2;
        public static int[] tyosei_each;
        static int rowNum = 0;                
        public static String[] rankname;
        public static String[] rankymd;

        /// <summary>
        /// Set once at type initialisation, then refreshed from ConfOpt.tax on every calcRate call.
        /// </summary>
        public static double tax = ConfOpt.tax;
        public static void confRate()
        {
            sqlStr = "select rank,料金種別,十円単位,四捨五入,基本料金,tyosei_each,改定年月日,量水器 from Mryokinsyubetu order by rank";

            DbFunc.createAdapter(sqlStr);

            dtbl = new DataTable();		//仮想テーブル
            DbFunc.adpt.Fill(dtbl);
            // Arrays are sized by the row count but indexed by the rank value, so ranks must run 0
            // to rowNum-1 without gaps or an IndexOutOfRangeException is thrown.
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
                // Substring throws if the stored text is shorter than 10 characters.
                rankymd[rtmp] = dtbl.Rows[i]["改定年月日"].ToString().Substring(0, 10);
            }
            // Second pass loads each rank's tiers through the shared DbFunc.cmd and reader, so the
            // reader is closed before the next query.
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                rtmp = int.Parse(dtbl.Rows[i]["rank"].ToString());
                DbFunc.cmd.CommandText = "select index,rateAry,tanka from Tryokin " +
                                    " where rank=" + rtmp.ToString() + " order by index";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();

                int k = 0;
                while (DbFunc.reader.Read())
                {
                    // index is used directly as the column, so it must be 0 to 20.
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
            CalcRate.tax = ConfOpt.tax;
            return calcRate(int.Parse(rank), m);
        }
        public static int calcRate(int rank, double m)
        {
            CalcRate.tax = ConfOpt.tax;
            int i;
            int ch10 = 0, ch2 = 0;
            double w, volume = 0.0;
            if (m < 0)
                return 0;
            ch10 = round10[rank];
            ch2 = round2[rank];
            // Only tiers 1 to 19 are read. Example: bounds 0,10,20,-1 with tanka 100,150,200 and
            // m=25 give 1000, then 1500, then 5*200, a total of 3500.
            for (i = 1; i < 20; i++)
            {

                if (rateAry[rank, i] == -1)
                {
                    volume = volume + m * tankaAry[rank, i];
                    break;
                }
                // w is the quantity left after this tier is filled. When w is 0 or below, the rest
                // fits inside this tier and the loop stops.
                w = m - (rateAry[rank, i] - rateAry[rank, i - 1]);
                if (w > 0)
                {
                    volume = volume + (rateAry[rank, i] - rateAry[rank, i - 1]) * tankaAry[rank, i];
                }
                else
                {
                    volume = volume + m * tankaAry[rank, i];
                    break;
                }
                m = w;
            }
            // Tax is applied to the tier total before rounding.
            volume = volume * tax;
            if (ch10 == 1)
            {
                // Rounding to tens: 3854.4 becomes 3859.4/10, truncated to 385, giving 3850. 3855
                // becomes 3860.
                if (ch2 == 1)
                    volume = (int)((volume + 5.0) / 10.0);
                else
                    volume = (int)((volume + 0.0) / 10.0);
                volume = (int)(volume * 10.0);
            }
            else
            {
                if (ch2 == 1)
                    volume = (int)(volume + 0.5);
                else
                    volume = (int)(volume);
            }
            return (int)volume;
        }

        public static int get_kihon(int rnk)
        {
            // The fractional part of the stored double is truncated.
            return (int)kihon[rnk];
        }
        public static int get_kihon(string rnk)
        {
            return (int)kihon[int.Parse(rnk)];
        }
        public static int get_ryosuiki(int rnk)
        {
            return ryosuiki[rnk];
        }
        public static int get_ryosuiki(string rnk)
        {
            return ryosuiki[int.Parse(rnk)];
        }
    }
}
