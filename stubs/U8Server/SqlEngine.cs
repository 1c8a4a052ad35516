// Stand-in for the SQL Server that holds U8's account database: runs the T-SQL that QuoteAdd,
// its schema and U8's demo data use on a SQLite file (through Mono.Data.Sqlite), and no more:
// batches split on ';' and scripts on 'go' lines, declare/set/@variables, @@identity,
// insert/delete without into/from, stored procedures (kept in the file), exec name args and
// exec(@v), identity keys, (max) types, getdate(), string '+', 0x literals. Dates are kept as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace U8Server
{
    /// <summary>One statement's outcome: a result set (Names, Rows) or the rows a write touched.</summary>
    public class Result
    {
        public string[] Names;
        public List<object[]> Rows;
        public string Verb;
        public int Count;
    }

    public class SqlEngine
    {
        private const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private readonly SqliteConnection db;
        private readonly object gate = new object();

        public SqlEngine(string file)
        {
            bool isNew = !File.Exists(file);
            db = new SqliteConnection("Data Source=" + file);
            db.Open();
            Scalar("create table if not exists sys_procedures (name text primary key, params text, body text)");
            if (!isNew) return;
            foreach (string script in new[] { "QuoteAdd.sql", "U8Data.sql" })
                using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(script)))
                    RunScript(reader.ReadToEnd());
        }

        /// <summary>Runs a script: its batches are split on 'go' lines; '--' lines are comments.</summary>
        public void RunScript(string script)
        {
            string text = Regex.Replace(script, @"^\s*--.*$", "", RegexOptions.Multiline);
            foreach (string batch in Regex.Split(text, @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                Execute(batch, new List<Result>());
        }

        /// <summary>Runs one batch; each statement's result goes into results before any error is thrown.</summary>
        public void Execute(string batch, List<Result> results)
        {
            lock (gate)
                RunBatch(batch, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), results);
        }

        private void RunBatch(string batch, Dictionary<string, object> vars, List<Result> results)
        {
            if (Regex.IsMatch(batch, @"^\s*create\s+proc", I))
            {
                CreateProcedure(batch);
                return;
            }
            // Statements are split only on ';' outside quotes, whereas SQL Server does not need
            // that separator, so two statements written without ';' between them reach SQLite as
            // one.
            foreach (string statement in Split(batch, ';'))
                if (statement.Trim() != "")
                    RunStatement(statement.Trim(), vars, results);
        }

        private void RunStatement(string sql, Dictionary<string, object> vars, List<Result> results)
        {
            Match m;
            // declare sets the variable to NULL and ignores any type or initial value, where SQL
            // Server accepts a form such as declare @x int = 1 and assigns the value.
            if ((m = Regex.Match(sql, @"^declare\s+(@\w+)", I)).Success)
                vars[m.Groups[1].Value] = null;
            else if ((m = Regex.Match(sql, @"^set\s+(@\w+)\s*=(.*)$", I)).Success)
                vars[m.Groups[1].Value] = Scalar("select " + Translate(m.Groups[2].Value, vars));
            else if ((m = Regex.Match(sql, @"^exec(?:ute)?\s*\(\s*(@\w+)\s*\)$", I)).Success)
                RunBatch((string)vars[m.Groups[1].Value], new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), results);
            else if ((m = Regex.Match(sql, @"^exec(?:ute)?\s+(\w+)\s*(.*)$", I)).Success)
                ExecProcedure(m.Groups[1].Value, m.Groups[2].Value, vars, results);
            else
                using (SqliteCommand cmd = new SqliteCommand(Translate(sql, vars), db))
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    string verb = sql.Split(' ', '\t', '\r', '\n')[0].ToLowerInvariant();
                    if (reader.FieldCount > 0)
                    {
                        Result r = new Result { Names = new string[reader.FieldCount], Rows = new List<object[]>(), Verb = "select" };
                        for (int i = 0; i < r.Names.Length; i++)
                            r.Names[i] = reader.GetName(i);
                        while (reader.Read())
                        {
                            object[] row = new object[r.Names.Length];
                            reader.GetValues(row);
                            r.Rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
                        }
                        r.Count = r.Rows.Count;
                        results.Add(r);
                    }
                    else if (verb == "insert" || verb == "update" || verb == "delete")
                        results.Add(new Result { Verb = verb, Count = reader.RecordsAffected });
                }
        }

        #region 存储过程
        private void CreateProcedure(string batch)
        {
            Match m = Regex.Match(batch, @"^\s*create\s+proc(?:edure)?\s+(\w+)(.*?)\bas\b(.*)$", I);
            string names = string.Join(",", Regex.Matches(m.Groups[2].Value, @"@\w+").Cast<Match>().Select(p => p.Value));
            using (SqliteCommand cmd = new SqliteCommand("insert or replace into sys_procedures values (@n, @p, @b)", db))
            {
                cmd.Parameters.AddWithValue("@n", m.Groups[1].Value.ToLowerInvariant());
                cmd.Parameters.AddWithValue("@p", names);
                cmd.Parameters.AddWithValue("@b", m.Groups[3].Value);
                cmd.ExecuteNonQuery();
            }
        }

        private void ExecProcedure(string name, string argText, Dictionary<string, object> vars, List<Result> results)
        {
            string names = null, body = null;
            using (SqliteCommand cmd = new SqliteCommand("select params, body from sys_procedures where name = @n", db))
            {
                cmd.Parameters.AddWithValue("@n", name.ToLowerInvariant());
                using (SqliteDataReader reader = cmd.ExecuteReader())
                    if (reader.Read())
                    {
                        names = reader.GetString(0);
                        body = reader.GetString(1);
                    }
            }
            if (body == null)
                throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");

            Dictionary<string, object> args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            string[] parameters = names.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> values = Split(argText, ',').Where(a => a.Trim() != "").ToList();
            // Parameter defaults in the procedure header are ignored and a missing argument
            // becomes NULL; SQL Server uses the declared default and otherwise fails with an error
            // about the missing parameter.
            for (int i = 0; i < parameters.Length; i++)
                args[parameters[i]] = i < values.Count ? ArgValue(values[i].Trim(), vars) : null;
            RunBatch(body, args, results);
        }

        private static object ArgValue(string text, Dictionary<string, object> vars)
        {
            long l;
            double d;
            if (text.StartsWith("'"))
                return text.Substring(1, text.Length - 2).Replace("''", "'");
            // Named arguments such as @p = 1, which SQL Server accepts, are not supported here,
            // because the whole text is looked up as one variable name.
            if (text.StartsWith("@"))
                return vars[text];
            if (text.Equals("null", StringComparison.OrdinalIgnoreCase))
                return null;
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
                return l;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return text;
        }
        #endregion

        #region T-SQL 到 SQLite
        /// <summary>Rewrites one T-SQL statement for SQLite; quoted strings are left as they are.</summary>
        private static string Translate(string sql, Dictionary<string, object> vars)
        {
            List<string> parts = Split(sql, '\0', true);
            StringBuilder sb = new StringBuilder();
            for (int k = 0; k < parts.Count; k++)
            {
                string part = parts[k];
                if (k % 2 == 1)
                {
                    sb.Append(part);
                    continue;
                }
                // '+' becomes '||' only where it touches a quoted literal; between two columns or
                // variables it stays numeric addition in SQLite, while SQL Server would join the
                // strings.
                if (k > 0)
                    part = Regex.Replace(part, @"^(\s*)\+", "$1||");
                if (k + 1 < parts.Count)
                    part = Regex.Replace(part, @"\+(\s*)$", "||$1");
                part = Regex.Replace(part, @"@@identity\b", "last_insert_rowid()", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"@\w+", v => vars.ContainsKey(v.Value) ? Literal(vars[v.Value]) : v.Value);
                part = Regex.Replace(part, @"^(\s*insert)\s+(?!into\b)", "$1 into ", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"^(\s*delete)\s+(?!from\b)", "$1 from ", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+not\s+null)?(\s+primary\s+key)?", "integer primary key autoincrement", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bdatetime\b(?!\s*\()", "text", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\bgetdate\s*\(\s*\)", "(datetime('now','localtime'))", RegexOptions.IgnoreCase);
                part = Regex.Replace(part, @"\b0x([0-9a-f]*)\b", "X'$1'", RegexOptions.IgnoreCase);
                sb.Append(part);
            }
            return sb.ToString();
        }

        private static string Literal(object value)
        {
            if (value == null)
                return "NULL";
            if (value is string)
                return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is byte[])
                return "X'" + BitConverter.ToString((byte[])value).Replace("-", "") + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Splits on a separator outside quotes; with quotes, the pieces alternate between the text
        /// outside quotes (even places) and the quoted literals with their quotes (odd places).
        /// </summary>
        private static List<string> Split(string text, char separator, bool quotes = false)
        {
            List<string> parts = new List<string>();
            StringBuilder current = new StringBuilder();
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'' && quotes)
                {
                    if (quoted) current.Append(c);
                    parts.Add(current.ToString());
                    current.Clear();
                    if (!quoted) current.Append(c);
                    quoted = !quoted;
                    continue;
                }
                if (c == '\'')
                    quoted = !quoted;
                if (c == separator && !quoted)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                }
                else
                    current.Append(c);
            }
            parts.Add(current.ToString());
            return parts;
        }
        #endregion

        private object Scalar(string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
            {
                object value = cmd.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }
    }
}
