/*
 * Looks up addresses by postal code in the separate jzip.mdb database and keeps a flag there that
 * says whether the prefecture is dropped from looked-up addresses. Each method opens its own
 * connection and closes it before returning. They share the static command and reader fields.
 */
using System;
using System.Data.OleDb;

namespace csSuido
{
    class MyAddr
    {
        /// <summary>
        /// Built once, when the class is first used, so a later change to ConfOpt.workdir does not
        /// move this path.
        /// </summary>
        private static string cnStr4addr = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ConfOpt.workdir + @"/data/jzip.mdb;";
        private static OleDbConnection cn4addr;
        private static OleDbCommand cmd;
        private static OleDbDataReader reader;

        /// <summary>
        /// 国～住所で都道府県を削除するかどうかを設定する。
        /// </summary>
        /// <param name="noPref">都道府県を削除するならtrue</param>
        public static void savePref(bool noPref) {
            // When the postal code database is not in use, nothing is written.
            if (!ConfOpt.jzip) {
                return;
            }
            int useTtbl = 0;
            if (noPref) {
                useTtbl = 1; // useTtbl=1なら都道府県を使わないことにする。
            }

            cn4addr = new OleDbConnection(cnStr4addr);
            cn4addr.Open();
            cmd = cn4addr.CreateCommand();
            cmd.CommandText = string.Format("update mset set pref={0} where id=0", useTtbl);
            cmd.ExecuteNonQuery();
            cn4addr.Close();
        }

        public static bool noPrefec() {
            bool yes = false;
            cn4addr = new OleDbConnection(cnStr4addr);
            cn4addr.Open();
            cmd = cn4addr.CreateCommand();
            cmd.CommandText = "select * from mset";
            reader = cmd.ExecuteReader();
            // Any row of mset whose second column reads "1" makes the result true.
            while (reader.Read()) {
                if (reader[1].ToString() == "1") {
                    yes = true;
                }
            }
            reader.Close();
            cn4addr.Close();
            return yes;
        }

        public static string searchAddr12(string jzip, bool pref) {
            string returnAddr="";
            cn4addr = new OleDbConnection(cnStr4addr);
            cn4addr.Open();
            cmd = cn4addr.CreateCommand();
            cmd.CommandText = "select * from jzip where jzip=?";
            // Hyphens are stripped, so "123-4567" is looked up as "1234567".
            cmd.Parameters.AddWithValue("?", jzip.Replace("-", ""));
            reader = cmd.ExecuteReader();
            while (reader.Read()) {
                string ztmp = reader[2].ToString();
                if (pref) {
                    ztmp = "";
                }
                // Joins columns 2, 3 and 4. If pref is true, column 2 is blanked. When several
                // rows match, the last one wins, and when none match the result is "".
                returnAddr = string.Format("{0}{1}{2}", ztmp, reader[3], reader[4]);
            }
            reader.Close();
            cn4addr.Close();
            return returnAddr;
        }
    }
}
