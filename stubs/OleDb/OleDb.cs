// Stand-in for System.Data.OleDb (the Jet/Access provider, which does not exist here).
// It hands the SQL the program writes on to SQLite through Mono.Data.Sqlite, turning the
// Jet-only parts into SQLite SQL and giving back values in the types Jet gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType { Integer = 3, Double = 5, Date = 7, VarChar = 200, VarWChar = 202 }

    internal static class JetSql
    {
        // One sortable text form for every stored date.
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly string[] dateForms = {
            "yyyy/M/d", "yyyy-M-d", "yyyy/M/d H:mm:ss", "yyyy-M-d H:mm:ss", "M/d/yyyy", "M/d/yyyy H:mm:ss" };
        static readonly Regex canonical = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

        internal static string DataSource(string cnStr)
        {
            foreach (string part in cnStr.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(eq + 1).Trim().Replace('\\', '/');
            }
            throw new ArgumentException("Data Source がありません: " + cnStr);
        }

        internal static string DateText(DateTime d)
        {
            return d.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        static string DateLiteral(string jet)
        {
            DateTime d = DateTime.ParseExact(jet.Trim(), dateForms, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return "'" + DateText(d) + "'";
        }

        /// <summary>Jet SQL to SQLite SQL; null for a statement SQLite has no use for.</summary>
        internal static string Translate(string sql, out bool positional)
        {
            positional = false;
            if (Regex.IsMatch(sql, @"^\s*ALTER\s+DATABASE\s+PASSWORD", RegexOptions.IgnoreCase))
                return null;
            var sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\''))) j += sql[j] == '\'' ? 2 : 1;
                    sb.Append(sql, i, Math.Min(j + 1, sql.Length) - i);
                    i = j + 1;
                }
                else if (c == '#')
                {
                    int j = sql.IndexOf('#', i + 1);
                    sb.Append(DateLiteral(sql.Substring(i + 1, j - i - 1)));
                    i = j + 1;
                }
                else
                {
                    int j = i;
                    while (j < sql.Length && sql[j] != '\'' && sql[j] != '#') j++;
                    string part = sql.Substring(i, j - i);
                    if (part.Contains("?")) positional = true;
                    part = Regex.Replace(part, @"(?<![\[""\w])\bindex\b(?![\]""])", "[index]", RegexOptions.IgnoreCase);
                    sb.Append(part);
                    i = j;
                }
            }
            string s = sb.ToString();
            // format$(x,'000') and left$(x,n)
            s = Regex.Replace(s, @"format\$\(([^,()]+),\s*'(0+)'\)", m => "printf('%0" + m.Groups[2].Length + "d'," + m.Groups[1].Value + ")");
            s = Regex.Replace(s, @"left\$\(((?:[^()]|\([^()]*\))+?),\s*(\d+)\)", "substr($1,1,$2)");
            return s;
        }

        /// <summary>Values as Jet gives them: Long as Int32, dates as DateTime.</summary>
        internal static object FromSqlite(object v)
        {
            if (v is long)
            {
                long l = (long)v;
                if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
            }
            else if (v is string && canonical.IsMatch((string)v))
            {
                return DateTime.ParseExact((string)v, DateFormat, CultureInfo.InvariantCulture);
            }
            return v;
        }

        internal static object ToSqlite(object v)
        {
            if (v is DateTime) return DateText((DateTime)v);
            return v ?? DBNull.Value;
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection inner;
        public string ConnectionString { get; set; }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        public void Open()
        {
            string file = JetSql.DataSource(ConnectionString);
            // A missing file raises InvalidOperationException here, whereas OleDb reports a
            // connection failure as OleDbException.
            if (!IO.File.Exists(file))
                throw new InvalidOperationException("データベースファイルが見つかりません: " + file);
            inner = new SqliteConnection("Data Source=" + file + ";Version=3;Default Timeout=10");
            inner.Open();
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        public OleDbTransaction BeginTransaction()
        {
            return new OleDbTransaction(inner.BeginTransaction());
        }

        public void Close()
        {
            if (inner != null) inner.Close();
        }

        public void Dispose()
        {
            if (inner != null) inner.Dispose();
            inner = null;
        }
    }

    public sealed class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction inner;
        internal bool done;

        internal OleDbTransaction(SqliteTransaction t)
        {
            inner = t;
        }

        public void Commit()
        {
            inner.Commit();
            done = true;
        }

        public void Rollback()
        {
            inner.Rollback();
            done = true;
        }

        public void Dispose()
        {
            inner.Dispose();
            done = true;
        }
    }

    public sealed class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// The type is never used when binding, since Prepare reads only the name and the value,
        /// unlike OleDb, which converts the value to the declared type.
        /// </summary>
        public OleDbType OleDbType { get; set; }

        public OleDbParameter() { }

        public OleDbParameter(string name, OleDbType type)
        {
            ParameterName = name;
            OleDbType = type;
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }
    }

    public sealed class OleDbParameterCollection : IEnumerable
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();

        public int Count { get { return list.Count; } }
        public OleDbParameter this[int i] { get { return list[i]; } }

        public OleDbParameter Add(OleDbParameter p)
        {
            list.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            return Add(new OleDbParameter(name, value));
        }

        public void Clear()
        {
            list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        OleDbConnection cn;
        public string CommandText { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string sql, OleDbConnection connection)
        {
            CommandText = sql;
            cn = connection;
        }

        public OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        /// <summary>The SQLite command, or null for a statement with nothing to do.</summary>
        SqliteCommand Prepare()
        {
            bool positional;
            string sql = JetSql.Translate(CommandText, out positional);
            if (sql == null) return null;
            var c = new SqliteCommand(sql, cn.inner);
            // A committed or rolled back transaction counts as none, as in OleDb.
            if (Transaction != null && !Transaction.done) c.Transaction = Transaction.inner;
            foreach (OleDbParameter p in Parameters)
            {
                var sp = positional ? new SqliteParameter() : new SqliteParameter(p.ParameterName);
                sp.Value = JetSql.ToSqlite(p.Value);
                c.Parameters.Add(sp);
            }
            return c;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Prepare().ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            var c = Prepare();
            // A statement that Translate drops, such as ALTER DATABASE PASSWORD, returns 0 here
            // without touching the file, whereas Jet would change the database password.
            if (c == null) return 0;
            using (c) return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var c = Prepare()) return JetSql.FromSqlite(c.ExecuteScalar());
        }

        /// <summary>
        /// Does nothing in this stub, unlike OleDb, which releases the command's resources; here
        /// each SQLite command is created and disposed within a single execution.
        /// </summary>
        public void Dispose() { }
    }

    public sealed class OleDbDataReader : IDisposable
    {
        SqliteDataReader inner;
        bool onRow;

        internal OleDbDataReader(SqliteDataReader r)
        {
            inner = r;
        }

        public bool Read()
        {
            onRow = inner.Read();
            return onRow;
        }

        public bool HasRows { get { return inner.HasRows; } }
        public int FieldCount { get { return inner.FieldCount; } }

        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(inner.GetOrdinal(name)); } }

        public object GetValue(int i)
        {
            // Jet throws when a field is read with no current row; callers rely on that.
            if (!onRow) throw new InvalidOperationException("現在の行がありません");
            return JetSql.FromSqlite(inner.GetValue(i));
        }

        public bool IsDBNull(int i)
        {
            return GetValue(i) is DBNull;
        }

        public string GetName(int i)
        {
            return inner.GetName(i);
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }

    public sealed class OleDbDataAdapter : IDisposable
    {
        internal SqliteDataAdapter inner;

        public OleDbDataAdapter(string sql, OleDbConnection connection)
        {
            bool positional;
            inner = new SqliteDataAdapter(JetSql.Translate(sql, out positional), connection.inner);
        }

        public int Fill(DataTable table)
        {
            return inner.Fill(table);
        }

        public int Update(DataTable table)
        {
            return inner.Update(table);
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }

    public sealed class OleDbCommandBuilder
    {
        SqliteCommandBuilder inner;

        // Like OleDb's, the builder attaches itself to the adapter and writes its UPDATE/INSERT/DELETE.
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.inner);
        }
    }
}
