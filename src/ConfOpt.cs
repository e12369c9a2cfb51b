/*
 * Holds the program's settings as static fields, first seeded with built-in defaults and then
 * overwritten from the Access database through the shared DbFunc.cmd and DbFunc.reader.
 * setDefaultOptions fills the bank slots and the rate-mark lookup tables in memory. setOptions,
 * confBanks, confAreaTantoHCenter, confYagoOthItem and confNumCstm each replace a group of fields
 * with rows from Moptions, Mginko, MareaTanto, MyagoOthItem and cstminfo. The get/save pairs read
 * or write a single Moptions column directly. DbFunc.open must have succeeded before any database
 * method runs, and setOptions has to run before confNumCstm because confNumCstm reads cstm_keta.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace csSuido
{
    /// <summary>
    /// ConfOptの概要の説明です。
    /// </summary>
    public class ConfOpt
    {
        /// <summary>
        /// One bank or collection entry. Every field is text, including numbers and days, and is
        /// filled either by setDefaultOptions or row by row from Mginko in confBanks.
        /// </summary>
        public struct ginko{
            public string bank_name, bank_num, bank_kana; 		// 銀行名全角・半角カナ
            public string koza_name, koza_kana, koza_num;	// 口座名全角・半角カナ
            public string jigyo_nusi_num;					// 事業主番号
            public string syokai, syubetu, mark,trnsDate;               // 照会番号・種別・記号
            public string fd_file;		                        // FDファイル名
            public string kouiki, nokouiki, kaigyo, endoffile;          // ﾌﾚｷｼﾌﾞﾙ改行ﾌｧｲﾙﾌｫｰﾏｯﾄﾞ
        }
        /// <summary>
        /// Maps a bank number to the Mginko id of the first row carrying it, and is rebuilt from
        /// scratch by confBanks.
        /// </summary>
        public static Dictionary<string,string> BankNumDic;
        public static bool jzip;
        public static int suido_onsen = 3;
        public static string mCom="";

        public static string workdir = @"C:/0csSuido4onsen";
        /// <summary>
        /// Built once, when the class is initialised, from the value workdir has at that moment, so
        /// assigning workdir later does not change this string. DbFunc.open and open3 both connect
        /// with it.
        /// </summary>
        public static string cnStr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + workdir + @"/data/csSuido4onsen.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        public static int winfontsize = 12;

        public static string[] tnknItem = new string[0];
        public static float fontSize = 10F;
        /// <summary>
        /// Digit count for customer ids. setOptions loads it, and confNumCstm turns it into the
        /// padding formats.
        /// </summary>
        public static int cstm_keta = 5;
        public static int genryo_tyosei = 0;
        public static int tyosei_prn = 0;
        public static double tyosei_gaku = 0;
        public static double tyosei_yokoku = 0.0;
        public static int holdDataYear = 2;
        public static int holdHisYear = 5;

        public static string bu_drive = "G";
        public static string zdrive = "F";
        public static int ryokin_multi = 4;// その他単価取得の場合のm3単価の係数(設定時単価/2.5*multi)
        public static int round10 = 2;
        public static int round2 = 2;
        public static double tax = 1.05;
        public static int bill_trns_omit = 0;
        public static int hold_trns_date = 1;
        public static int next_mon_opt = 0;
        public static int hikae = 0;
        public static int no_zan_koza = 2;
        public static int jpost = 17;
        public static int syokai = 0;
        public static int tansyuku = 0;
        public static int holiday = 1;
        public static int nyukin_plan_month = 2;
        public static int suspend_person = 999;
        public static int suspend_sec = 2;
        public static int print_point = 1;
        public static int calc_point = 0;
        public static int per_point = 100;
        public static int days_limit = 50;
        /// <summary>
        /// Filled by setDefaultOptions. hash_alp maps a string key such as "10" to a letter,
        /// hash_kg maps that letter back to the integer, and hash_m3 maps it to a float: "10" gives
        /// "A", then 10 and 5.0F.
        /// </summary>
        public static Hashtable hash_alp = new Hashtable();
        public static Hashtable hash_kg = new Hashtable();
        public static Hashtable hash_m3 = new Hashtable();
        public static double yobi_zan_of_ippon = 2.0;
        public static int plan_days = 10;
        public static int nengo_kanzan = 1988;
        public static int enable4other = 4;
        public static int pre_syohi_prn = 1;
        public static int print_other = 0;
        public static string[] yago = {"",
                              "米穀・食料品・プロパンガス","山　田　商　店",
                              "代表者 山田 一郎", "架空市本町一丁目",
                              "（0000）00-0000"};
        /// <summary>
        /// tanto[0] is never loaded. confAreaTantoHCenter writes indices 1 to 10, so this array
        /// needs at least 11 entries.
        /// </summary>
        public static string[] tanto = {" ",
                               "山田次郎","","","","","","","","",""};
        /// <summary>
        /// Needs exactly ten entries, because confAreaTantoHCenter writes area[0] through area[9]
        /// in place.
        /// </summary>
        public static string[] area = {"0000番台","1000番台","2000番台",
                               "3000番台","4000番台","5000番台",
                               "6000番台","7000番台","8000番台",
                               "9000番台"};
        /// <summary>
        /// confAreaTantoHCenter replaces this with an 11-element array, so the length changes from
        /// 2 to 11 after loading.
        /// </summary>
        public static string[] haiso_center = {"自家配送","米穀卸佐伯営業所"};
        public static string[] oth4item = { "", "その他", "器具代金","分割払","リース料" };

        public static int bankNum = 21;
        /// <summary>
        /// Five slots for the defaults in setDefaultOptions. confBanks replaces the array with one
        /// sized to the Mginko row count.
        /// </summary>
        public static ginko[] banks = new ginko[5];
        public static string orderByPlanFmt;
        
        /// <summary>
        /// cstmIdSql, cstmidFmt, numNameFmt and orderByPlanFmt are all set in confNumCstm and stay
        /// null until it runs.
        /// </summary>
        public static string cstmIdSql;
        public static string cstmidFmt ;
        public static string numNameFmt;
        
        /// <summary>
        /// Parallel arrays built by confNumCstm. cstmNums[i] holds the zero-padded id, and
        /// numCstms[i] holds that id, ":" and the name, for active customers. The *All pair covers
        /// every positive id.
        /// </summary>
        public static string[] numCstms;
        public static string[] cstmNums;
        public static string[] numCstms4restore;//バックアップ復旧用メニュー
        public static string[] numCstmsAll;
        public static string[] cstmNumsAll;
        public static string[] hCenterList;

        /// <summary>
        /// Writes slots 0 to 4 of whatever banks array is current, so it relies on that array
        /// having at least five entries, as the initial one does. Slot 0 gets only a name, and its
        /// other strings stay null.
        /// </summary>
        public static void setDefaultOptions(){
            //銀行
            banks[0].bank_name = "集金";
            banks[1].bank_name = "郵便局";          
            banks[1].koza_name = "山 田　一郎";
            banks[1].koza_num = "00000-0-000000";
            banks[1].jigyo_nusi_num = "00000000";
            banks[1].koza_kana = "ﾔﾏﾀﾞｲﾁﾛｳ";      
            banks[1].bank_num = "9900";            
            banks[1].bank_kana = "ﾕｳﾋﾞﾝｷｮｸ";      
            banks[1].syokai = "1";          
            banks[1].syubetu = "21";
            banks[1].mark = "〒";           
            banks[1].trnsDate = "28";
            banks[1].fd_file = "fddata.txt";	
            banks[1].kouiki = "0" ;  
            banks[1].nokouiki = "0"; 
            banks[1].kaigyo = "0" ;  
            banks[1].endoffile = "0" ;

            //大分県農協
            banks[2].bank_name = "大分県農協";
            banks[2].koza_name = "山 田　一郎";
            banks[2].koza_num = "000-0-0000000";
            banks[2].jigyo_nusi_num = "1234567890";
            banks[2].koza_kana = "ﾔﾏﾀﾞ ｲﾁﾛｳ";
            banks[2].bank_num = "9104";			 
            banks[2].bank_kana = "ｵｵｲﾀﾉｳｷｮｳ";
            banks[2].syokai = "0";			 
            banks[2].syubetu = "91";
            banks[2].mark = "JA";
            banks[2].trnsDate = "28";
            banks[2].fd_file = "ja.txt";	
            banks[2].kouiki = "0" ;  
            banks[2].nokouiki = "0"; 
            banks[2].kaigyo = "0" ;  
            banks[2].endoffile = "0" ;

            //大分信用金庫
            banks[3].bank_name = "大分信用金庫";
            banks[3].koza_name = "山田 一郎";
            banks[3].koza_num = "000-0-0000000";
            banks[3].jigyo_nusi_num = "9876543210";
            banks[3].koza_kana = "ﾔﾏﾀﾞ ｲﾁﾛｳ";
            banks[3].bank_num = "1960";			 
            banks[3].bank_kana = "ｵｵｲﾀｼﾝｷﾝ";
            banks[3].syokai = "0"; 
            banks[3].syubetu = "91";
            banks[3].mark = "DS";
            banks[3].trnsDate = "26";
            banks[3].fd_file = "daisin.txt";	
            banks[3].kouiki = "0" ;
            banks[3].nokouiki = "0";	
            banks[3].kaigyo = "0" ;
            banks[3].endoffile = "0" ;

            //大分銀行
            banks[4].bank_name = "大分";
            banks[4].koza_name = "山田　一郎";
            banks[4].koza_num = "000-0-0000000";
            banks[4].jigyo_nusi_num = "0987654321";
            banks[4].koza_kana = "ﾔﾏﾀﾞｲﾁﾛｳ";
            banks[4].bank_num = "0183";			 
            banks[4].bank_kana = "ｵｵｲﾀ";
            banks[4].syokai = "";			 
            banks[4].syubetu = "";
            banks[4].mark = "";
            banks[4].trnsDate = "07";
            banks[4].fd_file = "oita.txt";	
            banks[4].kouiki = "0" ; 
            banks[4].nokouiki = "0";	
            banks[4].kaigyo = "0" ; 
            banks[4].endoffile = "0" ;
        
            //料金mark用のhashtableをつくる
            hash_alp["2"] = "G";
            // Keys are strings, so a lookup must use "10" and not the integer 10, which a
            // Hashtable treats as a different key.
            hash_alp["5"] = "F";
            hash_alp["8"] = "E";
            hash_alp["10"] = "A";
            hash_alp["20"] = "B";
            hash_alp["30"] = "D";
            hash_alp["50"] = "C";
            // 上のhashtableを逆にした物
            hash_kg[hash_alp["2"]] = 2;
            // Keys come from hash_alp's values, so changing a letter above changes the key here
            // too. For example, hash_kg["A"] is 10.
            hash_kg[hash_alp["5"]] = 5;
            hash_kg[hash_alp["8"]] = 8;
            hash_kg[hash_alp["10"]] = 10;
            hash_kg[hash_alp["20"]] = 20;
            hash_kg[hash_alp["30"]] = 30;
            hash_kg[hash_alp["50"]] = 50;
            // Each m3 value is half the kg value: "A" (10) gives 5.0F. The values are boxed
            // floats, so they must be unboxed as float.
            hash_m3[hash_alp["2"]] = 1.0F;
            hash_m3[hash_alp["5"]] = 2.5F;
            hash_m3[hash_alp["8"]] = 4.0F;
            hash_m3[hash_alp["10"]] = 5.0F;
            hash_m3[hash_alp["20"]] = 10.0F;
            hash_m3[hash_alp["30"]] = 15.0F;
            hash_m3[hash_alp["50"]] = 25.0F;
	
        }
        /// <summary>
        /// Copies the id=0 row of Moptions into the matching fields. If no row matches, every field
        /// keeps its current value. The reader must be closed before DbFunc.cmd can run another
        /// query on the connection, which the Close below does.
        /// </summary>
        public static void setOptions(){
            if(System.IO.File.Exists(workdir+@"/data/jzip.mdb")){jzip = true;}else{jzip=false;}
            DbFunc.cmd.CommandText = "select * from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while(DbFunc.reader.Read()){
                // Int32.Parse and Double.Parse throw FormatException on empty or non-numeric text,
                // so each column read this way must hold a number.
                cstm_keta = Int32.Parse(DbFunc.reader["cstm_keta"].ToString());
                bu_drive = (string)DbFunc.reader["bu_drive"];
                zdrive = (string)DbFunc.reader["zdrive"];
                tax = Double.Parse(DbFunc.reader["tax"].ToString());
                // Only the first character is parsed, so a stored "1" and "10" both give 1. An
                // empty value makes Substring throw.
                bill_trns_omit = Int32.Parse(DbFunc.reader["bill_trns_omit"].ToString().Substring(0,1));
                jpost = Int32.Parse(DbFunc.reader["jpost"].ToString());
                print_point = Int32.Parse(DbFunc.reader["print_point"].ToString().Substring(0,1));
                calc_point = Int32.Parse(DbFunc.reader["calc_point"].ToString().Substring(0,1));
                per_point = Int32.Parse(DbFunc.reader["per_point"].ToString());
                nyukin_plan_month = Int32.Parse(DbFunc.reader["nyukin_plan_month"].ToString().Substring(0,1));
                yobi_zan_of_ippon = Double.Parse(DbFunc.reader["yobi_zan_of_ippon"].ToString());
                plan_days = Int32.Parse(DbFunc.reader["plan_days"].ToString());
                nengo_kanzan = Int32.Parse(DbFunc.reader["nengo_kanzan"].ToString());
                pre_syohi_prn = Int32.Parse(DbFunc.reader["pre_syohi_prn"].ToString().Substring(0,1));
                print_other = Int32.Parse(DbFunc.reader["print_other"].ToString().Substring(0,1));
                holdDataYear = Int32.Parse(DbFunc.reader["holdDataYear"].ToString());
                holdHisYear = Int32.Parse(DbFunc.reader["holdHisYear"].ToString());
                genryo_tyosei = Int32.Parse(DbFunc.reader["genryo_tyosei"].ToString());
                tyosei_prn = Int32.Parse(DbFunc.reader["tyosei_prn"].ToString());
                tyosei_gaku = Double.Parse(DbFunc.reader["tyosei_gaku"].ToString());
                tyosei_yokoku = Double.Parse(DbFunc.reader["tyosei_yokoku"].ToString());
                // Unlike the Parse calls above, TryParse sets the field to 0 instead of throwing
                // when the text is not an integer.
                Int32.TryParse(DbFunc.reader["syokai"].ToString(), out syokai);
                Int32.TryParse(DbFunc.reader["tansyuku"].ToString(), out tansyuku);
            }
            DbFunc.reader.Close();

        }
        /// <summary>
        /// Reads tansyuku from the database rather than from the cached field. Returns 0 when the
        /// row is missing or the value is not an integer. If several rows are read, the last one
        /// wins.
        /// </summary>
        public static int getTansyuku()
        {
            int ret = 0;
            DbFunc.cmd.CommandText = "select * from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                Int32.TryParse(DbFunc.reader["tansyuku"].ToString(), out ret);
            }
            DbFunc.reader.Close();

            return ret;

        }

        public static void saveTansyuku(int n)
        {
            // The UPDATE has no WHERE clause, so the value is written to every Moptions row, while
            // the getters read only id=0. n is an int, so the SQL text is always a plain number.
            DbFunc.cmd.CommandText = "update Moptions set tansyuku="+n.ToString();
            DbFunc.cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Selects only the wareki column and falls back to 0 the same way getTansyuku does.
        /// </summary>
        public static int getWareki()
        {
            int ret = 0;
            DbFunc.cmd.CommandText = "select wareki from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                Int32.TryParse(DbFunc.reader["wareki"].ToString(), out ret);
            }
            DbFunc.reader.Close();

            return ret;
        }

        public static void saveWareki(int n)
        {
            DbFunc.cmd.CommandText = "update Moptions set wareki="+n.ToString();
            DbFunc.cmd.ExecuteNonQuery();
        }

        public static int getOmitDays()
        {
            int ret = 0;
            DbFunc.cmd.CommandText = "select omitDays from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                Int32.TryParse(DbFunc.reader["omitDays"].ToString(), out ret);
            }
            DbFunc.reader.Close();

            return ret;
        }

        public static void saveOmitDays(int n)
        {
            DbFunc.cmd.CommandText = "update Moptions set omitDays=" + n.ToString();
            DbFunc.cmd.ExecuteNonQuery();
        }

        public static int getKihonJuryo()
        {
            int ret = 0;
            DbFunc.cmd.CommandText = "select * from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                Int32.TryParse(DbFunc.reader["kihonJuryo"].ToString(), out ret);
            }
            DbFunc.reader.Close();

            return ret;

        }

        public static void saveKihonJuryo(int n)
        {
            DbFunc.cmd.CommandText = "update Moptions set kihonJuryo=" + n.ToString();
            DbFunc.cmd.ExecuteNonQuery();
        }

        public static int getOrderByPos()
        {
            int ret = 0;
            DbFunc.cmd.CommandText = "select * from Moptions where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            while (DbFunc.reader.Read())
            {
                Int32.TryParse(DbFunc.reader["orderByPos"].ToString(), out ret);
            }
            DbFunc.reader.Close();

            return ret;
        }

        public static void saveOrderByPos(int n)
        {
            DbFunc.cmd.CommandText = "update Moptions set orderByPos=" + n.ToString();
            DbFunc.cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Reads MareaTanto in id order and expects at least three rows. The first row supplies the
        /// ten area names, the second the ten tanto names, and the third eleven haiso_center
        /// entries. Column 0 of each row is skipped.
        /// </summary>
        public static void confAreaTantoHCenter(){
            DbFunc.cmd.CommandText = "select * from MareaTanto order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.reader.Read();
            for(int n = 0; n < 10; n++){
                // Column n+1 goes to area[n], so columns 1 to 10 fill area[0] to area[9].
                area[n] = DbFunc.reader[n+1].ToString();
            }
            DbFunc.reader.Read();
            for(int n = 1; n <= 10; n++){
                // The offset is the same, but n starts at 1. Columns 2 to 11 fill tanto[1] to
                // tanto[10], column 1 of this row is unused, and tanto[0] keeps its default.
                tanto[n] = DbFunc.reader[n+1].ToString();
            }
            // A fresh array, so the two default names are dropped. Columns 1 to 11 of the third
            // row fill indices 0 to 10.
            haiso_center = new string[11];
            DbFunc.reader.Read();
            for(int n = 0; n <= 10; n++){
                haiso_center[n] = DbFunc.reader[n+1].ToString();
            }
            DbFunc.reader.Close();
        }

        /// <summary>
        /// Derives the id formats from cstm_keta, then builds three menu lists from cstminfo:
        /// active positive ids, all positive ids, and negative ids for the restore menu. Each list
        /// is sized by a count query and then filled by a reader ordered by id.
        /// </summary>
        public static void confNumCstm(){
            string zero = "'0000'";
            cstmidFmt = "{0:D4}";
            numNameFmt = "{0:D4}:{1}";
            cstmIdSql = "format$(c.cstmid,'0000') as cid ";
            // Any cstm_keta outside 5 to 9 keeps the four-digit defaults. With cstm_keta 6, cstmid
            // 42 becomes "000042", and numNameFmt gives "000042:name".
            if (cstm_keta == 5) {
                cstmidFmt = "{0:D5}";
                numNameFmt = "{0:D5}:{1}";
                cstmIdSql = "format$(c.cstmid,'00000') as cid ";
                zero = "'00000'";
            }
            if (cstm_keta == 6) {
                cstmidFmt = "{0:D6}";
                numNameFmt = "{0:D6}:{1}";
                cstmIdSql = "format$(c.cstmid,'000000') as cid ";
                zero = "'000000'";
            }
            if (cstm_keta == 7) {
                cstmidFmt = "{0:D7}";
                numNameFmt = "{0:D7}:{1}";
                cstmIdSql = "format$(c.cstmid,'0000000') as cid ";
                zero = "'0000000'";
            }
            if (cstm_keta == 8) {
                cstmidFmt = "{0:D8}";
                numNameFmt = "{0:D8}:{1}";
                cstmIdSql = "format$(c.cstmid,'00000000') as cid ";
                zero = "'00000000'";
            }
            if (cstm_keta == 9) {
                cstmidFmt = "{0:D9}";
                numNameFmt = "{0:D9}:{1}";
                cstmIdSql = "format$(c.cstmid,'000000000') as cid ";
                zero = "'000000000'";
            }

            // Sorts by the first digit of the padded id, then by 予想日. The SQL expects one table
            // aliased c and another aliased d. With 5 digits, id 1234 pads to 01234, so it sorts
            // under 0.
            orderByPlanFmt = String.Format("order by left$(format$(c.cstmid,{0}),1),d.予想日", zero);
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid > 0 and heisen=0";
            // Counts active customers (cstmid > 0 and heisen = 0). The array sizes rely on this
            // count matching the rows the following select returns.
            int nums = (int)DbFunc.cmd.ExecuteScalar();
            cstmNums = new string[nums];
            numCstms = new string[nums];
            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid > 0 and heisen=0  order by cstmid;";

            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int count = 0;
            while (DbFunc.reader.Read()) {
                // The D specifier pads the integer with zeros, so cstmid 7 under {0:D4} becomes
                // "0007".
                cstmNums[count] = String.Format(cstmidFmt, DbFunc.reader["cstmid"]);
                numCstms[count] = cstmNums[count] + ":" + DbFunc.reader["name"].ToString();
                count++;
            }
            DbFunc.reader.Close();

            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid > 0";
            int nums2 = (int)DbFunc.cmd.ExecuteScalar();

            cstmNumsAll = new string[nums2];
            numCstmsAll = new string[nums2];
            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid > 0  order by cstmid";

            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            count = 0;
            while (DbFunc.reader.Read()) {
                cstmNumsAll[count] = String.Format(cstmidFmt, DbFunc.reader["cstmid"]);
                numCstmsAll[count] = cstmNumsAll[count] + ":" + DbFunc.reader["name"].ToString();
                count++;
            }
            DbFunc.reader.Close();
            //バックアップ復旧用メニュー
            DbFunc.cmd.CommandText = "select count(cstmid) from cstminfo where cstmid<0";
            // Negative ids are listed in descending order, so -1 comes before -2. D formatting
            // keeps the sign, giving "-0001" with four digits.
            numCstms4restore = new string[(int)DbFunc.cmd.ExecuteScalar()];

            DbFunc.cmd.CommandText = "select cstmid,name from cstminfo where cstmid < 0 " +
                                "order by cstmid desc";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            count = 0;
            while (DbFunc.reader.Read()) {
                numCstms4restore[count] = String.Format(cstmidFmt, DbFunc.reader["cstmid"])
                                          + ":" + DbFunc.reader["name"].ToString();
                count++;
            }
            DbFunc.reader.Close();
        }

        /// <summary>
        /// Rebuilds banks and BankNumDic from Mginko, with one array slot per row in id order, so
        /// the array length equals the table's row count.
        /// </summary>
        public static void confBanks(){
            BankNumDic = new Dictionary<string, string>();
            DbFunc.cmd.CommandText = "select count(*) from Mginko";
            banks = new ginko[(int)DbFunc.cmd.ExecuteScalar()  ];
            // The first row read also lands at index 0 and overwrites this name with its own 銀行名.
            banks[0].bank_name = "集金";
            DbFunc.cmd.CommandText = "select * from Mginko order by id";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            int count = 0;
            List<string> tmp = new List<string>();
            while(DbFunc.reader.Read()){
		        banks[count].jigyo_nusi_num =  DbFunc.reader["事業主番号"].ToString();
                banks[count].koza_kana =       DbFunc.reader["口座名半角カナ"].ToString();
                banks[count].koza_name =       DbFunc.reader["口座名"].ToString();
                banks[count].koza_num =       DbFunc.reader["口座番号"].ToString();
                banks[count].trnsDate = DbFunc.reader["振替日"].ToString();
                banks[count].bank_kana =  DbFunc.reader["銀行名半角カナ"].ToString();
                banks[count].bank_name =  DbFunc.reader["銀行名"].ToString();
                banks[count].bank_num =  DbFunc.reader["銀行番号"].ToString();
                banks[count].fd_file =  DbFunc.reader["FDFile名"].ToString();
                banks[count].kouiki = DbFunc.reader["kouiki"].ToString();
                banks[count].nokouiki = DbFunc.reader["nokouiki"].ToString();
                banks[count].kaigyo = DbFunc.reader["kaigyo"].ToString();
                banks[count].endoffile = DbFunc.reader["endoffile"].ToString();
                // tmp records every bank number seen so far, so only the first row with a given
                // number is added; Dictionary.Add would throw on a duplicate key. Rows id 1
                // "1111", id 2 "2222" and id 3 "1111" give {"1111":"1", "2222":"2"}.
                if (!tmp.Contains(banks[count].bank_num)) {
                    BankNumDic.Add(banks[count].bank_num, DbFunc.reader["id"].ToString());
                }
                tmp.Add(banks[count].bank_num);
                count++;
            }   
            DbFunc.reader.Close();
        }

        public static void confYoki(){

        }

        /// <summary>
        /// Reads only the first row of MyagoOthItem into yago[1] to yago[5], and leaves yago[0] as
        /// it was.
        /// </summary>
        public static void confYagoOthItem(){
            DbFunc.cmd.CommandText = "select * from MyagoOthItem";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            DbFunc.reader.Read();
            yago[1] = DbFunc.reader["yago1"].ToString();
            yago[2] = DbFunc.reader["yago2"].ToString();
            yago[3] = DbFunc.reader["yago3"].ToString();
            yago[4] = DbFunc.reader["yago4"].ToString();
            yago[5] = DbFunc.reader["yago5"].ToString();
            DbFunc.reader.Close();
        }

    }
}
