// Stand-in for JRO (Jet and Replication Objects, a COM library that does not exist here).
// CompactDatabase compacts the SQLite file of the first connection string into the file of
// the second with VACUUM INTO, as Jet writes a compacted copy.
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngineClass
    {
        public void CompactDatabase(string source, string destination)
        {
            string from = System.Data.OleDb.JetSql.DataSource(source), to = System.Data.OleDb.JetSql.DataSource(destination);
            if (System.IO.File.Exists(to))
                throw new System.IO.IOException(to + " が存在します");
            using (var cn = new SqliteConnection("Data Source=" + from + ";Version=3;FailIfMissing=True"))
            {
                cn.Open();
                using (var cmd = cn.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO @to";
                    cmd.Parameters.Add(new SqliteParameter("@to", to));
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
