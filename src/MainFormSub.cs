/*
 * Database maintenance run from the main form. checkTbl seeds the footer text row of MyagoOthItem
 * once, using the shared DbFunc command and reader, so DbFunc.cmd must already be bound to an open
 * connection. compressDb compacts the Jet database into a temporary copy, changes that copy's
 * password setting over an exclusive connection, and copies it back over the data file.
 */
using System;
using System.Windows.Forms;

namespace csSuido
{
    public class MainFormSub
    {
        public static void checkTbl() {

            // 1回だけ実行する。
            string strChk1 = "";
            DbFunc.cmd.CommandText = "select * from MyagoOthItem where id=0";
            DbFunc.reader = DbFunc.cmd.ExecuteReader();
            // If several rows have id 0, the last one read decides; if there are none, strChk1
            // stays empty and the update below changes no row.
            while (DbFunc.reader.Read()) {
                strChk1 = DbFunc.reader["oth1"].ToString();
            }
            DbFunc.reader.Close();
            // The same update writes 'done' into oth1, so later calls skip this block: the five
            // yago texts are seeded only once, and later edits to them are kept.
            if (strChk1 != "done") {
                DbFunc.cmd.CommandText = "update MyagoOthItem "
                    + "set yago1='ご使用量にご不明な点がありましたらご連絡ください。'"
                    + ",yago2='振込は 00000-0-00000（郵便局）' "
                    + ",yago3='又は十六銀行増田支店 当座 0000000 へ' "
                    + ",yago4='さつき苑温泉供給株式会社' "
                    + ",yago5='TEL 000-000-0000' "
                    + ", oth1='done' "
                    + "where id=0";
                DbFunc.cmd.ExecuteNonQuery();
            }
        }

        public static void checkTbl2() {
        }

        public static void compressDb() {
            if (MessageBox.Show("念のためバックアップを作成してから最適化してください。\n\n最適化しますか？",
                "",
                MessageBoxButtons.YesNo) == DialogResult.Yes) {
                if (!System.IO.Directory.Exists(ConfOpt.workdir + @"/tmp")) {
                    System.IO.Directory.CreateDirectory(ConfOpt.workdir + @"/tmp");
                }
                // Stops when the target already exists, because CompactDatabase writes a new file
                // at that path; a copy left by an earlier failed run has to be deleted by hand
                // first.
                if (System.IO.File.Exists(ConfOpt.workdir + @"/tmp/csSuido4onsen.mdb")) {
                    MessageBox.Show(ConfOpt.workdir + @"/tmp/csSuido4onsen.mdb が存在します。" + "\n\n削除してから最適化を行ってください。");
                    return;
                }

                try {
                    
                    JRO.JetEngineClass jet = new JRO.JetEngineClass();
                    string cn1 = ConfOpt.cnStr;
                    string cn2 = "Provider=Microsoft.Jet.OLEDB.4.0;"
                        + "Data Source=" + ConfOpt.workdir + @"/tmp/csSuido4onsen.mdb;"
                        + "Mode=Share Exclusive;";
                    jet.CompactDatabase(cn1, cn2);
                    
                    // The exclusive connection is closed by using even when the statement fails.
                    using (System.Data.OleDb.OleDbConnection cn22 = new System.Data.OleDb.OleDbConnection(cn2)) {
                    System.Data.OleDb.OleDbCommand cmd22 = cn22.CreateCommand();
                    // Jet only allows a password change on an exclusive connection, which is why
                    // cn2 carries Mode=Share Exclusive.
                    cmd22.CommandText = "ALTER DATABASE PASSWORD YOUR_DB_PASSWORD NULL";
                    cn22.Open();
                    cmd22.ExecuteNonQuery();
                    cn22.Close();
                    }
                    
                    // The live data file is overwritten only after compaction and the password
                    // change both succeed; any exception before this leaves it as it was.
                    System.IO.File.Copy(ConfOpt.workdir + @"/tmp/csSuido4onsen.mdb",
                        ConfOpt.workdir + @"/data/csSuido4onsen.mdb", true);
                    System.IO.File.Delete(ConfOpt.workdir + @"/tmp/csSuido4onsen.mdb");
                    MessageBox.Show("最適化しました。" + "\n\n一度、 終了してください。");
                } catch (System.Exception e) {
                    MessageBox.Show("エラー: " + e.Message);
                }

            }
      
        } // compressDb()
    }
}
