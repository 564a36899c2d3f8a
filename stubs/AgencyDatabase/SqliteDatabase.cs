// Stand-in for the older agency SQL Server, its data side: the old tables live in one SQLite file (Mono.Data.Sqlite over
// libsqlite3), which a new file gets from the schema script AgencyTables.sql; each query runs on it as it comes. SQLite
// is given the one T-SQL function the queries call that it lacks (isnull), and each result column gets the SQL Server
// type its declared type names or, for a computed column, its values show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace AgencyDatabase
{
    /// <summary>The SQL Server type a result column is sent as.</summary>
    public enum ColumnType { NVarChar, TinyInt, SmallInt, Int, BigInt, Bit, Float, DateTime, VarBinary }

    /// <summary>One result set: its columns and rows (values converted to the columns' types, DBNull for null).</summary>
    public sealed class ResultSet
    {
        public List<(string Name, ColumnType Type)> Columns { get; } = new List<(string, ColumnType)>();
        public List<object[]> Rows { get; } = new List<object[]>();
    }

    public sealed class SqliteDatabase
    {
        // SQLite's own text form of a date and time, which a datetime column holds and a date parameter is compared in.
        static readonly string[] DateForms = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm" };

        public string File { get; }

        /// <summary>The database in the file; a new file is made with the old tables of the schema script.</summary>
        public SqliteDatabase(string file)
        {
            File = Path.GetFullPath(file);
            if (System.IO.File.Exists(File))
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(File));
            string schema;
            using (var script = typeof(SqliteDatabase).Assembly.GetManifestResourceStream("AgencyTables.sql"))
            using (var reader = new StreamReader(script))
                schema = reader.ReadToEnd();
            using (var connection = Open())
            using (var command = new SqliteCommand(schema, connection))
                command.ExecuteNonQuery();
        }

        public SqliteConnection Open()
        {
            var connection = new SqliteConnection("Data Source=" + File);
            connection.Open();
            return connection;
        }

        /// <summary>Runs the statements of the text with the named parameters (a date as SQLite's date text): the result
        /// sets of its queries, and in changed the rows its other statements inserted, updated or deleted.</summary>
        public static List<ResultSet> Run(SqliteConnection connection, string sql, IEnumerable<KeyValuePair<string, object>> parameters, out int changed)
        {
            var results = new List<ResultSet>();
            using (var command = new SqliteCommand(Sqlite(sql), connection))
            {
                foreach (var p in parameters)
                    command.Parameters.AddWithValue(p.Key, p.Value is DateTime d ? DateText(d) : p.Value ?? DBNull.Value);
                using (var reader = command.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount == 0)
                            continue;
                        var raw = new List<object[]>();
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            raw.Add(row);
                        }
                        var set = new ResultSet();
                        for (int i = 0; i < reader.FieldCount; i++)
                            set.Columns.Add((reader.GetName(i), TypeOf(reader.GetDataTypeName(i), raw.Select(r => r[i]))));
                        set.Rows.AddRange(raw.Select(r => r.Select((v, i) => Convert(v, set.Columns[i].Type)).ToArray()));
                        results.Add(set);
                    }
                    while (reader.NextResult());
                    changed = reader.RecordsAffected;
                }
            }
            return results;
        }

        /// <summary>The T-SQL text as SQLite takes it: a call of isnull(value, replacement), which SQLite reads as its
        /// ISNULL operator, becomes a call of ifnull, its function that does the same; string literals, quoted names and
        /// comments are left as they are.</summary>
        static string Sqlite(string sql)
        {
            var text = new StringBuilder(sql.Length);
            for (int i = 0; i < sql.Length;)
            {
                char c = sql[i];
                int end = i + 1;
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    while (end < sql.Length && !(sql[end] == close && (end + 1 == sql.Length || sql[end + 1] != close)))
                        end += sql[end] == close ? 2 : 1;
                    end = Math.Min(end + 1, sql.Length);
                }
                else if (c == '-' && end < sql.Length && sql[end] == '-')
                    end = sql.IndexOf('\n', end) < 0 ? sql.Length : sql.IndexOf('\n', end);
                else if (c == '/' && end < sql.Length && sql[end] == '*')
                    end = sql.IndexOf("*/", end + 1, StringComparison.Ordinal) < 0 ? sql.Length : sql.IndexOf("*/", end + 1, StringComparison.Ordinal) + 2;
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (end < sql.Length && (char.IsLetterOrDigit(sql[end]) || sql[end] == '_' || sql[end] == '@' || sql[end] == '#' || sql[end] == '$'))
                        end++;
                    int next = end;
                    while (next < sql.Length && char.IsWhiteSpace(sql[next]))
                        next++;
                    if (string.Equals(sql.Substring(i, end - i), "isnull", StringComparison.OrdinalIgnoreCase) && next < sql.Length && sql[next] == '(')
                    {
                        text.Append("ifnull");
                        i = end;
                        continue;
                    }
                }
                text.Append(sql, i, end - i);
                i = end;
            }
            return text.ToString();
        }

        /// <summary>The column's type by its declared type (a table column's) or, for a computed one, by its values: whole
        /// numbers an int (a bigint past its range), other numbers a float, bytes a varbinary, texts that are all SQLite
        /// dates a datetime, anything else nvarchar.</summary>
        static ColumnType TypeOf(string declared, IEnumerable<object> values)
        {
            string name = (declared ?? "").Split('(')[0].Trim().ToLowerInvariant();
            switch (name)
            {
                case "tinyint": return ColumnType.TinyInt;
                case "smallint": return ColumnType.SmallInt;
                case "int": case "integer": return ColumnType.Int;
                case "bigint": return ColumnType.BigInt;
                case "bit": case "boolean": return ColumnType.Bit;
                case "float": case "real": case "double": case "decimal": case "numeric": case "money": case "smallmoney": return ColumnType.Float;
                case "datetime": case "datetime2": case "smalldatetime": case "date": return ColumnType.DateTime;
            }
            if (name.Contains("binary") || name == "image" || name == "blob")
                return ColumnType.VarBinary;
            if (name != "")
                return ColumnType.NVarChar;
            var known = values.Where(v => !(v is DBNull) && v != null).ToList();
            if (known.Count == 0)
                return ColumnType.NVarChar;
            if (known.All(v => v is long))
                return known.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColumnType.Int : ColumnType.BigInt;
            if (known.All(v => v is long || v is double))
                return ColumnType.Float;
            if (known.All(v => v is byte[]))
                return ColumnType.VarBinary;
            if (known.All(v => v is string s && DateTime.TryParseExact(s, DateForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out _)))
                return ColumnType.DateTime;
            return ColumnType.NVarChar;
        }

        static object Convert(object value, ColumnType type)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            var invariant = CultureInfo.InvariantCulture;
            switch (type)
            {
                case ColumnType.TinyInt: return System.Convert.ToByte(value, invariant);
                case ColumnType.SmallInt: return System.Convert.ToInt16(value, invariant);
                case ColumnType.Int: return System.Convert.ToInt32(value, invariant);
                case ColumnType.BigInt: return System.Convert.ToInt64(value, invariant);
                case ColumnType.Bit: return System.Convert.ToBoolean(value, invariant);
                case ColumnType.Float: return System.Convert.ToDouble(value, invariant);
                case ColumnType.DateTime: return value is string s ? DateTime.ParseExact(s, DateForms, invariant, DateTimeStyles.None) : System.Convert.ToDateTime(value, invariant);
                case ColumnType.VarBinary: return value as byte[] ?? Encoding.UTF8.GetBytes(System.Convert.ToString(value, invariant));
                default: return value is DateTime d ? DateText(d) : System.Convert.ToString(value, invariant);
            }
        }

        static string DateText(DateTime d) => d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
    }
}
