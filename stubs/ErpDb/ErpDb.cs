// STAND-IN: this is not the ERP's SQL Server database. It is a small ADO.NET provider over one
// in-memory SQLite database (Mono.Data.Sqlite), made from the script that the connection string's
// Data Source names, so that the site's own SQL runs unchanged on this machine. It translates the
// T-SQL the code sends (see ../shared/ERP-STANDIN.md): a routine NAME called with k arguments is
// the table NAME whose first k columns hold the arguments and whose other columns are its result.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace ErpDb
{
    /// <summary>
    /// Factory registered in web.config (system.data/DbProviderFactories).
    /// </summary>
    public sealed class ErpDbFactory : DbProviderFactory
    {
        public static readonly ErpDbFactory Instance = new ErpDbFactory();

        public override DbConnection CreateConnection() { return new ErpDbConnection(); }
        public override DbCommand CreateCommand() { return new ErpDbCommand(); }
        public override DbDataAdapter CreateDataAdapter() { return new ErpDbDataAdapter(); }
    }

    /// <summary>
    /// Connection to the one database of the process; Database answers Initial Catalog.
    /// </summary>
    public sealed class ErpDbConnection : DbConnection
    {
        internal static readonly object Lock = new object();
        private static SqliteConnection db;
        private static Dictionary<string, List<string>> columns;
        private DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
        private ConnectionState state = ConnectionState.Closed;

        public override string ConnectionString
        {
            get { return cs.ConnectionString; }
            set { cs.ConnectionString = value; }
        }
        public override string Database { get { return Part("Initial Catalog"); } }
        public override string DataSource { get { return Part("Data Source"); } }
        /// <summary>
        /// ServerVersion is a fixed text here, whereas SqlConnection reports the version of the
        /// server it is connected to.
        /// </summary>
        public override string ServerVersion { get { return "stand-in"; } }
        public override ConnectionState State { get { return state; } }

        private string Part(string key)
        {
            object v;
            return cs.TryGetValue(key, out v) ? v.ToString() : "";
        }

        /// <summary>
        /// Calling Open on a connection that is already open just succeeds here, whereas
        /// SqlConnection.Open throws InvalidOperationException; only Data Source is read from the
        /// connection string.
        /// </summary>
        public override void Open()
        {
            lock (Lock)
            {
                if (db == null)
                {
                    string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataSource));
                    SqliteConnection cn = new SqliteConnection("Data Source=:memory:");
                    cn.Open();
                    using (SqliteCommand cmd = new SqliteCommand(script, cn))
                    {
                        cmd.ExecuteNonQuery();
                    }
                    columns = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
                    using (SqliteCommand cmd = new SqliteCommand("select name from sqlite_master where type = 'table'", cn))
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        while (r.Read())
                        {
                            columns[r.GetString(0)] = null;
                        }
                    }
                    db = cn;
                }
            }
            state = ConnectionState.Open;
        }

        /// <summary>
        /// Close only sets the state: the shared SQLite database stays open for the whole process.
        /// </summary>
        public override void Close() { state = ConnectionState.Closed; }
        /// <summary>
        /// ChangeDatabase and BeginDbTransaction throw NotSupportedException, where SqlConnection
        /// switches the database or starts a transaction.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { return new ErpDbCommand { Connection = this }; }

        internal static SqliteConnection Db { get { return db; } }

        /// <summary>
        /// Columns of a routine table, or null where NAME is no table.
        /// </summary>
        internal static List<string> Columns(string name)
        {
            List<string> list;
            if (!columns.TryGetValue(name, out list))
            {
                return null;
            }
            if (list == null)
            {
                list = new List<string>();
                using (SqliteCommand cmd = new SqliteCommand("pragma table_info([" + name + "])", db))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    {
                        list.Add(r.GetString(1));
                    }
                }
                columns[name] = list;
            }
            return list;
        }
    }

    /// <summary>
    /// Command: translates the T-SQL text and runs it on SQLite, one at a time.
    /// </summary>
    public sealed class ErpDbCommand : DbCommand
    {
        private readonly ErpDbParameterCollection parameters = new ErpDbParameterCollection();

        public override string CommandText { get; set; }
        /// <summary>
        /// CommandTimeout starts at 0 and is never read, so no command here times out, unlike
        /// SqlCommand, which defaults to 30 seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }
        /// <summary>
        /// CommandType is never read, and its default is 0 rather than Text as on SqlCommand; a
        /// StoredProcedure command is not run as a call but translated like any other text.
        /// </summary>
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel and Prepare do nothing here.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new System.Data.SqlClient.SqlParameter(); }

        public override int ExecuteNonQuery()
        {
            lock (ErpDbConnection.Lock)
            {
                using (SqliteCommand cmd = Translate())
                {
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public override object ExecuteScalar()
        {
            DataTable dt = Run();
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        /// <summary>
        /// The behavior flags, CloseConnection among them, are ignored, and every row is read into
        /// a DataTable before the reader is returned; SqlCommand honors the flags and streams its
        /// rows.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Run().CreateDataReader();
        }

        private DataTable Run()
        {
            DataTable dt = new DataTable();
            lock (ErpDbConnection.Lock)
            {
                using (SqliteCommand cmd = Translate())
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    bool first = true;
                    while (r.Read())
                    {
                        if (first)
                        {
                            AddColumns(dt, r);
                            first = false;
                        }
                        object[] values = new object[r.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                        {
                            object v = r.GetValue(i);
                            Type t = dt.Columns[i].DataType;
                            values[i] = v is DBNull || t == typeof(object) || t == v.GetType() ? v : Convert.ChangeType(v, t);
                        }
                        dt.Rows.Add(values);
                    }
                    if (first)
                    {
                        AddColumns(dt, r);
                    }
                }
            }
            dt.AcceptChanges();
            return dt;
        }

        private static void AddColumns(DataTable dt, SqliteDataReader r)
        {
            for (int i = 0; i < r.FieldCount; i++)
            {
                Type t;
                try { t = r.GetFieldType(i); } catch (Exception) { t = typeof(object); }
                string name = r.GetName(i);
                while (dt.Columns.Contains(name))
                {
                    name += "1";
                }
                dt.Columns.Add(name, t == typeof(DBNull) ? typeof(object) : t);
            }
        }

        #region Translation
        private static readonly Regex ExecSp = new Regex(
            @"^\s*declare\s+@r\s+int\s+declare\s+@msgout\s+varchar\(max\)\s+exec\s+@r\s*=\s*(\w+)(.*?)\bselect\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex Exec = new Regex(@"^\s*exec\s+(\w+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private SqliteCommand Translate()
        {
            string sql = Regex.Replace(CommandText ?? "", @"--[^\n]*", "");
            sql = Regex.Replace(sql, @"\bdbo\.", "", RegexOptions.IgnoreCase);
            HashSet<string> declared = new HashSet<string>(
                Regex.Matches(sql, @"\bdeclare\s+(@\w+)", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value),
                StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(sql, @"@\w+"))
            {
                if (!declared.Contains(m.Value) && Find(m.Value) == null)
                {
                    // This and the other errors of the translation are InvalidOperationException
                    // with SQL Server's message text, whereas SqlClient raises SqlException, so a
                    // catch on SqlException does not see them.
                    throw new InvalidOperationException("Must declare the scalar variable \"" + m.Value + "\".");
                }
            }

            Match x = ExecSp.Match(sql);
            if (x.Success)
            {
                // As on SQL Server: @r and the variables passed as output answer the routine's
                // column, the other parameters the value passed, the other variables NULL.
                HashSet<string> outputs = new HashSet<string>(
                    Args(x.Groups[2].Value).Where(a => a.Value).Select(a => a.Key.Trim()), StringComparer.OrdinalIgnoreCase);
                string items = string.Join(", ", Split(x.Groups[3].Value).Select(i =>
                {
                    string[] item = i.Split('=');
                    string alias = "[" + item[0].Trim() + "]", var = item[1].Trim();
                    if (var.Equals("@r", StringComparison.OrdinalIgnoreCase) || outputs.Contains(var)) return alias;
                    return (declared.Contains(var) ? "null" : var) + " as " + alias;
                }));
                sql = "select " + items + " from " + Call(x.Groups[1].Value, x.Groups[2].Value, null) + " order by rowid limit 1";
            }
            else if ((x = Exec.Match(sql)).Success)
            {
                string name = x.Groups[1].Value;
                List<string> results = Results(name, Args(x.Groups[2].Value).Count);
                sql = "select " + string.Join(", ", results.Select(c => "[" + c + "]"))
                    + " from " + Call(name, x.Groups[2].Value, null)
                    + (results.Contains("Result") ? " order by rowid limit 1" : "");
            }
            else
            {
                sql = Aliases(sql);
                sql = Routines(sql);
                Match top = Regex.Match(sql, @"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
                if (top.Success)
                {
                    sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ").TrimEnd() + " limit " + top.Groups[1].Value;
                }
                sql = Regex.Replace(sql, @"('(?:[^']|'')*')\s*\+", "$1 ||");
                sql = Regex.Replace(sql, @"\+\s*('(?:[^']|'')*')", "|| $1");
                sql = Regex.Replace(sql, @"\bisnull\s*\(", "ifnull(", RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "datetime('now')", RegexOptions.IgnoreCase);
            }

            SqliteCommand cmd = new SqliteCommand(sql, ErpDbConnection.Db);
            foreach (string name in Regex.Matches(sql, @"@\w+").Cast<Match>().Select(m => m.Value).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                cmd.Parameters.Add(new SqliteParameter(name, Value(Find(name).Value)));
            }
            return cmd;
        }

        private DbParameter Find(string name)
        {
            return parameters.Items.FirstOrDefault(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase));
        }

        private static object Value(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            // Decimal parameters are passed as double and can lose digits that SqlClient would
            // send exactly; DateTime values are passed as text without fractions of a second.
            if (v is decimal || v is double || v is float) return Convert.ToDouble(v);
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
            if (v is string || v is byte[]) return v;
            return Convert.ToInt64(v);
        }

        /// <summary>
        /// Splits at the commas that stand outside parentheses and quotes.
        /// </summary>
        private static List<string> Split(string text)
        {
            List<string> parts = new List<string>();
            int start = 0;
            foreach (KeyValuePair<int, int> p in Unquoted(text, 0))
            {
                if (text[p.Key] == ',' && p.Value == 0)
                {
                    parts.Add(text.Substring(start, p.Key - start));
                    start = p.Key + 1;
                }
            }
            parts.Add(text.Substring(start));
            return parts.Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }

        /// <summary>
        /// The positions of the characters outside quotes, from start on, each with the depth of
        /// parentheses it stands at.
        /// </summary>
        private static IEnumerable<KeyValuePair<int, int>> Unquoted(string text, int start)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = start; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted)
                {
                    if (c == ')') depth--;
                    yield return new KeyValuePair<int, int>(i, depth);
                    if (c == '(') depth++;
                }
            }
        }

        private static List<KeyValuePair<string, bool>> Args(string text)
        {
            return Split(text).Select(a =>
            {
                Match m = Regex.Match(a, @"^(.*?)\s+output$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                return new KeyValuePair<string, bool>(m.Success ? m.Groups[1].Value : a, m.Success);
            }).ToList();
        }

        private static List<string> Results(string name, int k)
        {
            List<string> cols = ErpDbConnection.Columns(name);
            if (cols == null)
            {
                throw new InvalidOperationException("Could not find stored procedure or function '" + name + "'.");
            }
            if (k > cols.Count)
            {
                throw new InvalidOperationException(name + " has too many arguments specified.");
            }
            return cols.Skip(k).ToList();
        }

        /// <summary>
        /// The routine's rows that match the arguments: NAME where each argument column is NULL or
        /// equal to the argument; output arguments are not compared. Select is the result list,
        /// or null for the bare table with its where clause.
        /// </summary>
        private static string Call(string name, string argText, string select)
        {
            List<KeyValuePair<string, bool>> args = Args(argText);
            List<string> cols = ErpDbConnection.Columns(name);
            Results(name, args.Count);
            List<string> conds = new List<string>();
            for (int i = 0; i < args.Count; i++)
            {
                if (!args[i].Value)
                {
                    string col = "[" + name + "].[" + cols[i] + "]";
                    conds.Add("(" + col + " is null or " + col + " = " + args[i].Key + ")");
                }
            }
            string where = conds.Count > 0 ? " where " + string.Join(" and ", conds) : "";
            return select == null ? "[" + name + "]" + where : "(select " + select + " from [" + name + "]" + where;
        }

        /// <summary>
        /// Rewrites the routine calls NAME(args): after FROM or JOIN a subquery over the result
        /// columns, elsewhere a scalar subquery of the first result column.
        /// </summary>
        private static string Routines(string sql)
        {
            StringBuilder sb = new StringBuilder();
            int pos = 0;
            foreach (Match m in Regex.Matches(sql, @"\b(\w+)\s*\("))
            {
                if (m.Index < pos || ErpDbConnection.Columns(m.Groups[1].Value) == null)
                {
                    continue;
                }
                int close = Close(sql, m.Index + m.Length - 1);
                string name = m.Groups[1].Value;
                string args = Routines(sql.Substring(m.Index + m.Length, close - m.Index - m.Length));
                List<string> results = Results(name, Args(args).Count).Select(c => "[" + name + "].[" + c + "]").ToList();
                bool table = Regex.IsMatch(sql.Substring(0, m.Index), @"\b(from|join)\s*$", RegexOptions.IgnoreCase);
                sb.Append(sql, pos, m.Index - pos);
                sb.Append(table
                    ? Call(name, args, string.Join(", ", results)) + ")"
                    : Call(name, args, results[0]) + " limit 1)");
                pos = close + 1;
            }
            return sb.Append(sql.Substring(pos)).ToString();
        }

        private static int Close(string sql, int open)
        {
            foreach (KeyValuePair<int, int> p in Unquoted(sql, open))
            {
                if (sql[p.Key] == ')' && p.Value == 0) return p.Key;
            }
            throw new InvalidOperationException("Unbalanced parentheses.");
        }

        /// <summary>
        /// Select-list items Alias = expr become expr as Alias.
        /// </summary>
        private static string Aliases(string sql)
        {
            Match s = Regex.Match(sql, @"\bselect\s+(top\s+\d+\s+)?", RegexOptions.IgnoreCase);
            if (!s.Success)
            {
                return sql;
            }
            int start = s.Index + s.Length;
            int end = Unquoted(sql, start)
                .Where(p => p.Value == 0 && !char.IsLetterOrDigit(sql[p.Key - 1]) && Regex.IsMatch(sql.Substring(p.Key), @"^from\b", RegexOptions.IgnoreCase))
                .Select(p => p.Key).DefaultIfEmpty(sql.Length).First();
            IEnumerable<string> items = Split(sql.Substring(start, end - start)).Select(item =>
            {
                Match a = Regex.Match(item, @"^(\[[^\]]+\]|\w+)\s*=\s*(.+)$", RegexOptions.Singleline);
                return a.Success ? a.Groups[2].Value + " as " + a.Groups[1].Value : item;
            });
            return sql.Substring(0, start) + string.Join(", ", items) + " " + sql.Substring(end);
        }
        #endregion
    }

    /// <summary>
    /// Parameter collection that takes any DbParameter, so SqlParameter objects pass as they are.
    /// </summary>
    public sealed class ErpDbParameterCollection : DbParameterCollection
    {
        internal readonly List<DbParameter> Items = new List<DbParameter>();

        public override int Count { get { return Items.Count; } }
        public override object SyncRoot { get { return Items; } }
        public override int Add(object value) { Items.Add((DbParameter)value); return Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { Items.Clear(); }
        public override bool Contains(object value) { return Items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
        public override int IndexOf(object value) { return Items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return Items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { Items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { Items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { Items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { Items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return Items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return Items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { Items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { Items[IndexOf(parameterName)] = value; }
    }

    /// <summary>
    /// Data adapter over ErpDbCommand.
    /// </summary>
    public sealed class ErpDbDataAdapter : DbDataAdapter
    {
    }
}
