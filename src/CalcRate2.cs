/*
 * Prices quantities from the Mryokinsyubetu2 and Tryokin2 tables, with the same loading and tier
 * walk as CalcRate. It has no ryosuiki column. calcRate starts from the rank's kihon. When
 * ConfOpt.genryo_tyosei is 1 and the rank's tyosei_each is 0, it also adds the whole quantity
 * times ConfOpt.tyosei_gaku. Tax is applied to the combined amount before rounding. confRate must
 * run before calcRate.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;


namespace csSuido
{
    class CalcRate2
    {
        static DataTable dtbl;
        static string sqlStr;
        public static double[] kihon;                             //基本料金
        /// <summary>
        /// Cumulative tier upper bounds per rank. Column 0 is the lower bound of tier 1, and -1
        /// ends the tiers with an open-ended rate.
        /// </summary>
        public static double[,] rateAry;      //上限：段数　　20段目を未定義の値と想定しています。
        public static double[,] tankaAry;    //上限：段数　　　　　　　　　　　　　　　　　　　　　　
        public static int[] round10;
        public static int[] round2;
        public static int[] tyosei_each;
        static int rowNum = 0;
        public static String[] rankname;
        public static String[] rankymd;

        public static double tax = ConfOpt.tax;

        public static void confRate()
        {
            sqlStr = "select rank,料金種別,十円単位,四捨五入,基本料金,tyosei_each,改定年月日 from Mryokinsyubetu2 order by rank";

            DbFunc.createAdapter(sqlStr);

            dtbl = new DataTable();		//仮想テーブル
            DbFunc.adpt.Fill(dtbl);
            // Ranks are used as array indexes, so they must be 0 to rowNum-1 without gaps.
            rowNum = dtbl.Rows.Count;

            kihon = new double[rowNum];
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
                tyosei_each[rtmp] = int.Parse(dtbl.Rows[i]["tyosei_each"].ToString());
                // Throws if the stored text is shorter than 10 characters.
                rankymd[rtmp] = dtbl.Rows[i]["改定年月日"].ToString().Substring(0, 10);
            }
            // The shared DbFunc reader is closed after each rank, before the next query reuses the
            // command.
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                rtmp = int.Parse(dtbl.Rows[i]["rank"].ToString());
                DbFunc.cmd.CommandText = "select index,rateAry,tanka from Tryokin2 " +
                                    " where rank=" + rtmp.ToString() + " order by index";
                DbFunc.reader = DbFunc.cmd.ExecuteReader();

                int k = 0;
                while (DbFunc.reader.Read())
                {
                    // index must be 0 to 20 to fit the 21 columns.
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
            CalcRate2.tax = ConfOpt.tax;
            return calcRate(int.Parse(rank), m);
        }
        public static int calcRate(int rank, double m)
        {
            CalcRate2.tax = ConfOpt.tax;
            int i;
            double M;
            int ch10 = 0, ch2 = 0;
            double w, volume = 0.0;
            if (m < 0)
                return 0;
            // Keeps the full quantity, because m is reduced tier by tier below.
            M = m;
            ch10 = round10[rank];
            ch2 = round2[rank];
            // Unlike CalcRate, the basic charge is included here, so m=0 still returns the taxed
            // and rounded kihon.
            volume = CalcRate2.kihon[rank];
            for (i = 1; i < 20; i++)
            {

                if (CalcRate2.rateAry[rank, i] == -1)
                {
                    volume = volume + m * CalcRate2.tankaAry[rank, i];
                    break;
                }
                // Remaining quantity after this tier's width. Example: bounds 0,10 and m=12 leave
                // w=2, so 10 units are charged and 2 carry forward.
                w = m - (CalcRate2.rateAry[rank, i] - CalcRate2.rateAry[rank, i - 1]);
                if (w > 0)
                {
                    volume = volume + (CalcRate2.rateAry[rank, i] - CalcRate2.rateAry[rank, i - 1]) * CalcRate2.tankaAry[rank, i];
                }
                else
                {
                    volume = volume + m * CalcRate2.tankaAry[rank, i];
                    break;
                }
                m = w;
            }
            // The adjustment uses the whole quantity M rather than per-tier amounts, and it is
            // applied before tax.
            if (ConfOpt.genryo_tyosei == 1 && tyosei_each[rank]==0)
            {
                volume += M * ConfOpt.tyosei_gaku;
            }
            // Tax multiplies basic, tier and adjustment amounts together.
            volume = volume * tax;
            if (ch10 == 1)
            {
                // Adds 5 and truncates after dividing by 10, which rounds half up to tens.
                // Example: 1234.9 becomes 123.99, then 123, then 1230.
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
    }
}
