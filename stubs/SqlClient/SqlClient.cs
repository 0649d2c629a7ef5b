// Stand-in for Microsoft.Data.SqlClient (SQL Server can't be had here): only the members the project
// calls. Each database is one SQLite file: Server= names the folder that holds them (localhost = the
// working folder), Database= the file (<name>.db). The T-SQL forms the project's SQL uses are
// rewritten for SQLite before a statement is handed on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Microsoft.Data.SqlClient
{
    public class SqlConnection : IDisposable
    {
        internal readonly string Folder;
        internal readonly string Database;
        internal SqliteConnection Sqlite;

        public SqlConnection(string connectionString)
        {
            var parts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0) parts[part.Substring(0, eq).Trim()] = part.Substring(eq + 1).Trim();
            }
            string server = parts.TryGetValue("Server", out var s) ? s : parts.TryGetValue("Data Source", out s) ? s : "";
            Folder = server == "" || server == "localhost" || server == "." || server == "(local)" ? Directory.GetCurrentDirectory() : server;
            Database = parts.TryGetValue("Database", out var d) ? d : parts.TryGetValue("Initial Catalog", out d) ? d : "";
        }

        internal string FileFor(string database) => Path.Combine(Folder, database + ".db");

        /// Opens the database file; as on SQL Server, one that does not exist fails. Without a
        /// database the connection reaches only the server (its folder).
        public void Open()
        {
            SQLitePCL.Batteries.Init();
            if (!Directory.Exists(Folder)) throw new SqliteException("Serveren blev ikke fundet: " + Folder, 1);
            string source = Database == "" ? ":memory:" : FileFor(Database);
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = source, Mode = Database == "" ? SqliteOpenMode.Memory : SqliteOpenMode.ReadWrite }.ToString());
            Sqlite.Open();
        }

        public void Dispose() => Sqlite?.Dispose();
    }

    public class SqlParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }
    }

    public class SqlParameterCollection : List<SqlParameter>
    {
        public SqlParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqlParameter(parameterName, value);
            Add(p);
            return p;
        }
    }

    public class SqlCommand : IDisposable
    {
        private readonly string sql;
        private readonly SqlConnection connection;
        public int CommandTimeout { get; set; } = 30;
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public SqlCommand(string commandText, SqlConnection connection) { sql = commandText; this.connection = connection; }

        private SqliteCommand Prepare()
        {
            if (connection.Sqlite == null) throw new InvalidOperationException("Forbindelsen er ikke åben");
            var cmd = connection.Sqlite.CreateCommand();
            cmd.CommandText = TSql.ToSqlite(sql);
            cmd.CommandTimeout = CommandTimeout;
            foreach (var p in Parameters)
                cmd.Parameters.AddWithValue(p.ParameterName, p.Value is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss") : p.Value ?? DBNull.Value);
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            // Only the bracketed name form is recognised. SQL Server also accepts an unbracketed
            // name, which here passes on to SQLite as ordinary SQL.
            var create = Regex.Match(sql, @"^\s*CREATE\s+DATABASE\s+\[((?:[^\]]|\]\])+)\]\s*;?\s*$", RegexOptions.IgnoreCase);
            if (create.Success)
            {
                string file = connection.FileFor(create.Groups[1].Value.Replace("]]", "]"));
                // This throws SqliteException, not the SqlException that SQL Server's client
                // throws, so a catch on SqlException does not see it. The same holds for Open.
                if (File.Exists(file)) throw new SqliteException("Databasen findes allerede: " + create.Groups[1].Value, 1801);
                using (var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Mode = SqliteOpenMode.ReadWriteCreate }.ToString()))
                    c.Open();
                return -1;
            }
            using (var cmd = Prepare()) return cmd.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var cmd = Prepare()) return cmd.ExecuteScalar();
        }

        public SqlDataReader ExecuteReader() => new SqlDataReader(Prepare().ExecuteReader());

        public void Dispose() { }
    }

    public class SqlDataReader : IDisposable
    {
        private readonly SqliteDataReader reader;
        internal SqlDataReader(SqliteDataReader reader) { this.reader = reader; }

        public int FieldCount => reader.FieldCount;
        public bool Read() => reader.Read();
        public string GetName(int i) => reader.GetName(i);
        public bool IsDBNull(int i) => reader.IsDBNull(i);

        /// The type SQL Server gives the declared column type; for a computed column, by its value.
        public Type GetFieldType(int i)
        {
            string declared = reader.GetDataTypeName(i).ToLowerInvariant();
            if (!reader.IsDBNull(i) && (declared == "integer" || declared == "real" || declared == "text" || declared == "blob"))
            {
                object value = reader.GetValue(i);
                if (value is long) return typeof(int);
                if (value is double) return typeof(double);
                return value is string text && Regex.IsMatch(text, @"^\d{4}-\d\d-\d\d( \d\d:\d\d:\d\d)?$") ? typeof(DateTime) : typeof(string);
            }
            if (declared.Contains("char") || declared.Contains("text")) return typeof(string);
            if (declared.Contains("int")) return typeof(int);
            if (declared.Contains("float") || declared.Contains("real") || declared.Contains("double")) return typeof(double);
            if (declared.Contains("date")) return typeof(DateTime);
            if (declared.Contains("decimal") || declared.Contains("numeric") || declared.Contains("money")) return typeof(decimal);
            return typeof(string);
        }

        /// Like SQL Server's reader, only a text value reads as a string.
        public string GetString(int i) => reader.GetValue(i) is string s ? s : throw new InvalidCastException("Unable to cast object of type '" + reader.GetValue(i).GetType() + "' to type 'System.String'.");
        public object GetValue(int i) => reader.GetValue(i);
        /// <summary>
        /// Any stored value is converted here. SQL Server's reader throws InvalidCastException
        /// unless the column already has the asked type, and the same difference holds for the
        /// getters below.
        /// </summary>
        public int GetInt32(int i) => Convert.ToInt32(reader.GetValue(i), CultureInfo.InvariantCulture);
        public double GetDouble(int i) => Convert.ToDouble(reader.GetValue(i), CultureInfo.InvariantCulture);
        public decimal GetDecimal(int i) => Convert.ToDecimal(reader.GetValue(i), CultureInfo.InvariantCulture);
        public DateTime GetDateTime(int i) => DateTime.Parse(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

        public void Dispose() => reader.Dispose();
    }

    /// Rewrites the T-SQL forms the project's SQL uses into SQLite's, leaving string literals alone.
    internal static class TSql
    {
        public static string ToSqlite(string sql)
        {
            var literals = new List<string>();
            string code = Regex.Replace(sql, @"'(?:[^']|'')*'", m => { literals.Add(m.Value); return "\u0001" + (literals.Count - 1) + "\u0002"; });
            code = Regex.Replace(code, @"\bSET\s+IDENTITY_INSERT\s+\w+\s+(ON|OFF)\s*;?", "", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bint\s+NOT\s+NULL\s+PRIMARY\s+KEY\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bCREATE\s+NONCLUSTERED\s+INDEX\b", "CREATE INDEX", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bGETDATE\s*\(\s*\)", "datetime('now','localtime')", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
            code = Regex.Replace(code, @"\bCONVERT\s*\(\s*date\s*,", "date(", RegexOptions.IgnoreCase);
            // + beside a string literal joins strings.
            code = Regex.Replace(code, "(\u0002\\s*)\\+|\\+(\\s*\u0001)", m => m.Groups[1].Success ? m.Groups[1].Value + "||" : "||" + m.Groups[2].Value);
            code = MoveTop(code);
            return Regex.Replace(code, "\u0001(\\d+)\u0002", m => literals[int.Parse(m.Groups[1].Value)]);
        }

        // SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT (its closing
        // parenthesis, its ';' or the end).
        private static string MoveTop(string code)
        {
            var top = Regex.Match(code, @"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
            while (top.Success)
            {
                int depth = 0, end = top.Index + top.Length;
                for (; end < code.Length; end++)
                {
                    char c = code[end];
                    if (c == '(') depth++;
                    else if (c == ')' && depth-- == 0) break;
                    else if (c == ';' && depth == 0) break;
                }
                code = code.Substring(0, top.Index) + "SELECT " + code.Substring(top.Index + top.Length, end - top.Index - top.Length) + " LIMIT " + top.Groups[1].Value + code.Substring(end);
                top = Regex.Match(code, @"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
            }
            return code;
        }
    }
}
