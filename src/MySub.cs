/*
 * Helpers for the billing screens. get_cstm_info and get_avg read one customer through the shared
 * DbFunc command and reader, which must already be bound to an open connection; both clear the
 * command parameters right after executing. The other methods reformat and compare date strings,
 * round numbers and build drawing rectangles.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Management;

namespace csSuido
{

    class MySub
    {

        public struct cstminfo
        {
            public int cstmid;       //int	顧客ID
            public string name;      // string	氏名
            public string tel;       // string	電話番号
            public string memo1;     // string	メモ欄1
            public int noday;        //int	検針日
            public int koza;         //int	口座
            public string k_name;    // string	口座名義
            public string kana;      // string	口座なまえかな
            public string k_num;     // string	カードなど
            public int rank;         //int	料金種別
            public int rank2;        //int	料金種別2
            public int rankOnsen;
            /// <summary>
            /// Set to false by get_cstm_info when rank has no row in Mryokinsyubetu.
            /// </summary>
            public bool rankchk;    // int 
            public int each_prn_pt;  //int	料金書式
            public int nyukinNextMonth;  //int	入金計画
            public string jzip;
            public string addr12;
            public string addr3;
            public string meterNo;
            public string meterNoOnsen;
            public int kyoeki;
            public int haisui;
        }

        public static Rectangle rct(float x1, float y1, float len, float hgh) {

            // The casts truncate each float toward zero, so 2.9 becomes 2.
            return new Rectangle((int)x1, (int)y1, (int)len, (int)hgh);

        }
        public static cstminfo get_cstm_info(string cstm)
        {
            cstminfo ret = new cstminfo();
            ret.noday = 0;
            ret.koza = 0;
            ret.each_prn_pt = 0;
            ret.rank = 0;
            ret.rank2 = 0;
            ret.rankOnsen = 0;
            ret.nyukinNextMonth = 0;

            ret.rankchk = true;
            ret.noday = 0;
            ret.kyoeki = 0;
            ret.haisui = 0;
            ret.jzip = "";
            ret.addr12 = "";
            ret.addr3 = "";

            DbFunc.cmd.CommandText = "select * from cstminfo where cstmid=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", cstm);
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // The parameters are cleared as soon as the reader exists, so later statements on the
            // shared command start with none.
            DbFunc.cmd.Parameters.Clear();
            // The reader is closed in finally, also when a field access below throws.
            try {
                // The return value of Read is not checked: when no customer matches, the first
                // field access throws and the exception leaves the method.
                DbFunc.reader.Read();
                ret.cstmid = int.Parse(DbFunc.reader["cstmid"].ToString());

                ret.name = (string)DbFunc.reader["name"];
                ret.tel = DbFunc.reader["tel"].ToString();
                ret.memo1 = DbFunc.reader["memo1"].ToString();
                ret.jzip = DbFunc.reader["jzip"].ToString();
                ret.addr12 = DbFunc.reader["addr12"].ToString();
                ret.addr3 = DbFunc.reader["addr3"].ToString();
                ret.meterNo = DbFunc.reader["meterNo"].ToString();
                ret.meterNoOnsen = DbFunc.reader["meterNoOnsen"].ToString();

                // TryParse writes 0 into the field when the column is empty or not numeric.
                int.TryParse(DbFunc.reader["koza"].ToString(), out ret.koza);
                int.TryParse(DbFunc.reader["noday"].ToString(), out ret.noday);
                int.TryParse(DbFunc.reader["rank"].ToString(), out ret.rank);
                int.TryParse(DbFunc.reader["rank2"].ToString(), out ret.rank2);
                int.TryParse(DbFunc.reader["rankOnsen"].ToString(), out ret.rankOnsen);

                int.TryParse(DbFunc.reader["nyukin_plan_month"].ToString(), out ret.nyukinNextMonth);
                int.TryParse(DbFunc.reader["kyoeki"].ToString(), out ret.kyoeki);
                int.TryParse(DbFunc.reader["haisui"].ToString(), out ret.haisui);

                ret.k_name = DbFunc.reader["k_name"].ToString();
                ret.kana = DbFunc.reader["kana"].ToString();
                ret.k_num = DbFunc.reader["k_num"].ToString();
            } finally {
                DbFunc.reader.Close();
            }

            // 料金種別が正しいかどうか

            if (ret.rank != 100) {
                DbFunc.cmd.CommandText = "select 料金種別 from Mryokinsyubetu where rank=" + ret.rank.ToString();
                DbFunc.reader = DbFunc.cmd.ExecuteReader();
                DbFunc.reader.Read();
                try {
                    DbFunc.reader["料金種別"].ToString();
                    ret.rankchk = true;
                } catch (Exception) {
                    ret.rankchk = false;
                    ret.rank = 0;
                }
                DbFunc.reader.Close();
            }
            
            return ret;
        }

        public static double[] get_avg(string cstm)
        {
            double[] ret = new double[2];
            // 個人の平均
            DbFunc.cmd.CommandText = "select avg(平均), max(平均) from data where cstmid=?";
            DbFunc.cmd.Parameters.Clear();
            DbFunc.cmd.Parameters.AddWithValue("?", cstm);
 
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.cmd.Parameters.Clear();
            DbFunc.reader.Read();
            ret[0] = double.Parse(DbFunc.reader[0].ToString());
            ret[1] = double.Parse(DbFunc.reader[1].ToString());
            DbFunc.reader.Close();
            return ret;
        }

        public static string dateAddSlash(string tmp)
        {
            // The pattern is not anchored, so it matches eight digits anywhere in the string, but
            // the slashes always go after the string's first four and six characters; "12345678"
            // becomes "1234/56/78".
            if (Regex.IsMatch(tmp, @"\d\d\d\d\d\d\d\d")) {
                tmp = String.Format("{0}/{1}/{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2));
            }
            return tmp;
        }

        public static string dateAddSlash2(string tmp)
        {
            // Both forms need the exact length. After the eight-digit case the string is ten
            // characters long, so the six-digit case cannot also apply; "123456" becomes
            // "1234/56".
            if (tmp.Length == 8 && Regex.IsMatch(tmp, @"\d\d\d\d\d\d\d\d")) {
                tmp = String.Format("{0}/{1}/{2}", tmp.Substring(0, 4), tmp.Substring(4, 2), tmp.Substring(6, 2));
            }
            if (tmp.Length == 6 && Regex.IsMatch(tmp, @"\d\d\d\d\d\d")) {
                tmp = String.Format("{0}/{1}", tmp.Substring(0, 4), tmp.Substring(4, 2));
            }
            return tmp;
        }

        public static bool dateCheck(string date)
        {
            DateTime dt1;
            if (!DateTime.TryParse(date, out dt1))
            {
                return false;
            }
            return true;
        }

        public static string date_calc(string date, int days)
        {
            // Caps the offset at 18000 days. Negative values are not capped and move the date
            // backward.
            if (days > 18000) {
                days = 18000;
            }
            DateTime tmp1 = DateTime.Parse(date);
            TimeSpan tmp2 = new TimeSpan(days, 0, 0, 0);
            // The result uses the current culture's short date format.
            return tmp1.Add(tmp2).ToShortDateString();
        }

        public static int date_diff(string date1, string date2)
        {
            // Removes any '#' delimiters before parsing.
            date1 = date1.Replace("#", "");
            date2 = date2.Replace("#", "");
            DateTime dt1 = DateTime.Parse(date1);
            DateTime dt2 = DateTime.Parse(date2);
            // Whole days from date2 to date1: positive when date1 is later, with part days
            // truncated.
            return (dt1 - dt2).Days;
        }

        // ゴミ処理（小数点n位を四捨五入）
        public static double ToHalfAdjust(double dValue, int iDigits) {
            double dCoef = System.Math.Pow(10, iDigits);

            // Rounds half away from zero. For 1.25 with 1 digit: 12.5 + 0.5 = 13, floored, gives
            // 1.3; for -1.25: -12.5 - 0.5 = -13, ceilinged, gives -1.3.
            return dValue > 0 ? System.Math.Floor((dValue * dCoef) + 0.5) / dCoef :
                                System.Math.Ceiling((dValue * dCoef) - 0.5) / dCoef;
        }

        public static double ToHalfAdjust(string tmp, int iDigits)
        {
            // An empty string is treated as zero instead of failing the conversion.
            if (tmp == "")
            {
                tmp = "0";
            }
            return ToHalfAdjust(Convert.ToDouble(tmp), iDigits);
        }
    }
}
