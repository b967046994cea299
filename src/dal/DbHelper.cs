// Stand-in for the Access (Jet) database of lc: the one place that talks to SQLite
// (Mono.Data.Sqlite). Creates the database file from schema.sql + seed.sql on first use and
// translates the Jet forms the given SQL uses (delete * from, #date# literals, format/len/year/month).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace dal
{
    /// <summary>
    /// Every public call opens its own connection and disposes it before returning, so no
    /// connection or command is shared between calls.
    /// </summary>
    public static class DbHelper
    {
        /// <summary>
        /// Null or empty means the default path.
        /// </summary>
        private static string dbPath;
        /// <summary>
        /// The last path that opened successfully; for this path the file-existence check is
        /// skipped. Assigning a different DbPath makes the next Open check again.
        /// </summary>
        private static string yiChuangJian; // the path whose file is known to exist with schema

        /// <summary>
        /// Registers the custom SQL functions in the static constructor, which runs before any
        /// connection is opened, so every connection here sees format, len, year, month and
        /// jetriqi.
        /// </summary>
        static DbHelper()
        {
            SqliteFunction.RegisterFunction(typeof(JetFormat));
            SqliteFunction.RegisterFunction(typeof(JetLen));
            SqliteFunction.RegisterFunction(typeof(JetYear));
            SqliteFunction.RegisterFunction(typeof(JetMonth));
            SqliteFunction.RegisterFunction(typeof(JetRiQi));
        }

        /// <summary>
        /// Database file. Default: data\lc.db beside the exe.
        /// </summary>
        public static string DbPath
        {
            get
            {
                // For example, with the exe in C:\app the default is C:\app\data\lc.db.
                return string.IsNullOrEmpty(dbPath) ? Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "lc.db") : dbPath;
            }
            // Setting the path creates nothing; the next Open creates and fills the file if it is
            // missing or empty.
            set { dbPath = value; }
        }

        public static DataTable Query(string sql, params SqliteParameter[] ps)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = MakeCommand(conn, sql, ps))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                // The reader is copied into a DataTable, so the result stays usable after the
                // connection is disposed.
                return ToTable(reader);
            }
        }

        public static int Execute(string sql, params SqliteParameter[] ps)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = MakeCommand(conn, sql, ps))
            {
                // Returns the number of rows changed.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// First column of the first row as text; "" when there is no row or the value is NULL.
        /// </summary>
        public static string Scalar(string sql, params SqliteParameter[] ps)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = MakeCommand(conn, sql, ps))
            {
                object o = cmd.ExecuteScalar();
                // No row and a NULL value both become "", so callers cannot tell them apart.
                if (o == null || o == DBNull.Value)
                {
                    return "";
                }
                if (o is double)
                {
                    // sums of REAL values: 15 significant digits, as Convert.ToDecimal gives them
                    o = Convert.ToDecimal((double)o);
                }
                return Convert.ToString(o);
            }
        }

        /// <summary>
        /// Runs all statements in one transaction; false (and nothing kept) when one fails.
        /// </summary>
        public static bool ExecuteTran(IList<string> sqls)
        {
            List<KeyValuePair<string, SqliteParameter[]>> list = new List<KeyValuePair<string, SqliteParameter[]>>();
            foreach (string s in sqls)
            {
                // No parameters; MakeCommand accepts a null array.
                list.Add(new KeyValuePair<string, SqliteParameter[]>(s, null));
            }
            return ExecuteTran(list);
        }

        /// <summary>
        /// Runs each statement with its parameters in one transaction (assets.ExTran).
        /// </summary>
        public static bool ExecuteTran(IList<KeyValuePair<string, SqliteParameter[]>> sqls)
        {
            // One connection and one transaction hold all statements. An error in Open or
            // BeginTransaction is not caught here and is thrown to the caller.
            using (SqliteConnection conn = Open())
            using (SqliteTransaction tran = conn.BeginTransaction())
            {
                try
                {
                    foreach (KeyValuePair<string, SqliteParameter[]> s in sqls)
                    {
                        using (SqliteCommand cmd = MakeCommand(conn, s.Key, s.Value))
                        {
                            // Each command has to be enlisted in the transaction explicitly.
                            cmd.Transaction = tran;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("dal: " + ex.Message);
                    // The first failing statement stops the loop; the rollback also discards the
                    // statements before it that had already run.
                    tran.Rollback();
                    return false;
                }
            }
        }

        #region 连接
        private static SqliteConnection Open()
        {
            // The path is read once, so the check, the connection and the cache all use the same
            // value.
            string path = DbPath;
            bool xin = false;
            if (path != yiChuangJian)
            {
                FileInfo fi = new FileInfo(path);
                // A zero-length file counts as new as well as a missing one, so a file that was
                // created but never filled gets built.
                xin = !fi.Exists || fi.Length == 0;
                if (xin && !string.IsNullOrEmpty(fi.DirectoryName))
                {
                    Directory.CreateDirectory(fi.DirectoryName);
                }
            }
            // Opening creates the file when it does not exist.
            SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3;");
            conn.Open();
            if (xin)
            {
                try
                {
                    // Schema and seed run in one transaction, so a half-built database is never
                    // committed.
                    using (SqliteTransaction tran = conn.BeginTransaction())
                    {
                        foreach (string res in new string[] { "schema.sql", "seed.sql" })
                        {
                            using (SqliteCommand cmd = conn.CreateCommand())
                            {
                                cmd.Transaction = tran;
                                cmd.CommandText = ReadResource(res);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        tran.Commit();
                    }
                }
                catch
                {
                    // The connection is closed before deleting the file, so the delete can
                    // succeed. With the file gone, the next Open treats it as new and tries again;
                    // throw keeps the original error.
                    conn.Dispose();
                    try { File.Delete(path); }
                    catch { }
                    throw;
                }
            }
            // Set only after success, for new and existing files alike.
            yiChuangJian = path;
            return conn;
        }

        private static string ReadResource(string name)
        {
            Assembly asm = typeof(DbHelper).Assembly;
            // Resources are named "dal.schema.sql" and "dal.seed.sql". A missing resource gives a
            // null stream, which StreamReader rejects, and that lands in Open's catch.
            using (Stream s = asm.GetManifestResourceStream("dal." + name))
            using (StreamReader r = new StreamReader(s, Encoding.UTF8))
            {
                return r.ReadToEnd();
            }
        }

        private static SqliteCommand MakeCommand(SqliteConnection conn, string sql, SqliteParameter[] ps)
        {
            SqliteCommand cmd = conn.CreateCommand();
            // Every statement, parameterised or not, goes through the Jet rewrite.
            cmd.CommandText = JetToSqlite(sql);
            if (ps != null)
            {
                foreach (SqliteParameter p in ps)
                {
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// Column types come from the declared column types, and each value is converted to its
        /// column's type by ZhuanHuan.
        /// </summary>
        private static DataTable ToTable(SqliteDataReader reader)
        {
            DataTable dt = new DataTable();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                string mc = name;
                // Duplicate names get a number: two "name" columns become "name" and "name1", and
                // a third becomes "name2" unless that name is already taken.
                for (int n = 1; dt.Columns.Contains(mc); n++)
                {
                    mc = name + n;
                }
                Type t = typeof(object);
                // Matching is by prefix on the upper-cased declared type, so "VARCHAR(50)" maps to
                // string. Anything unmatched, including an empty declared type, stays object.
                string decl = (reader.GetDataTypeName(i) ?? "").ToUpperInvariant();
                if (decl.StartsWith("TEXT") || decl.StartsWith("VARCHAR") || decl.StartsWith("CHAR"))
                {
                    t = typeof(string);
                }
                else if (decl.StartsWith("NUMERIC") || decl.StartsWith("DECIMAL") || decl.StartsWith("REAL"))
                {
                    // REAL maps to decimal as well, so floating-point columns arrive as decimal.
                    t = typeof(decimal);
                }
                else if (decl.StartsWith("INTEGER"))
                {
                    t = typeof(long);
                }
                else if (decl.StartsWith("BLOB"))
                {
                    t = typeof(byte[]);
                }
                dt.Columns.Add(mc, t);
            }
            // Suspends notifications and constraint checks while the rows are added.
            dt.BeginLoadData();
            // One array is reused for every row; Rows.Add copies its values into the new row.
            object[] vals = new object[reader.FieldCount];
            while (reader.Read())
            {
                for (int i = 0; i < vals.Length; i++)
                {
                    vals[i] = ZhuanHuan(reader, i, dt.Columns[i].DataType);
                }
                dt.Rows.Add(vals);
            }
            dt.EndLoadData();
            // Marks the loaded rows Unchanged, so the table does not report them as added.
            dt.AcceptChanges();
            return dt;
        }

        /// <summary>
        /// Conversion order is NULL first, then the raw value with a text fallback, then conversion
        /// to the column type. Anything that cannot be converted becomes DBNull rather than an
        /// exception.
        /// </summary>
        private static object ZhuanHuan(SqliteDataReader reader, int i, Type t)
        {
            if (reader.IsDBNull(i))
            {
                return DBNull.Value;
            }
            object o;
            try
            {
                o = reader.GetValue(i);
            }
            catch
            {
                // text that does not read as the declared type, e.g. '1,234.00' in a NUMERIC column
                try { o = reader.GetString(i); }
                catch { return DBNull.Value; }
            }
            // A value that already has the column's type, or any value in an object column, is
            // returned as read.
            if (o == null || o == DBNull.Value || t == typeof(object) || t.IsInstanceOfType(o))
            {
                return o ?? DBNull.Value;
            }
            if (t == typeof(string))
            {
                // For example, a stored integer 12 in a TEXT column becomes "12".
                return Convert.ToString(o, CultureInfo.InvariantCulture);
            }
            if (t == typeof(decimal) || t == typeof(long))
            {
                string s = o as string;
                try
                {
                    if (s != null)
                    {
                        // N2 text such as '1,234.00' written into a numeric column.
                        s = s.Trim();
                        if (s == "")
                        {
                            return DBNull.Value;
                        }
                        // Invariant number parsing, so "1,234.00" gives 1234.00m.
                        decimal d = decimal.Parse(s, NumberStyles.Number, CultureInfo.InvariantCulture);
                        // The decimal-to-long cast truncates, so text "12.7" in an INTEGER column
                        // gives 12.
                        return t == typeof(long) ? (object)(long)d : d;
                    }
                    // Non-text values go through Convert, which rounds rather than truncates: a
                    // stored 12.7 in an INTEGER column gives 13.
                    return Convert.ChangeType(o, t, CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Text that does not parse, such as "abc", becomes DBNull.
                    return DBNull.Value;
                }
            }
            // A byte[] column that holds a value which is not bytes ends here.
            return DBNull.Value;
        }
        #endregion

        #region Jet → SQLite
        /// <summary>
        /// Matches "delete * from" as whole words in any letter case.
        /// </summary>
        private static readonly Regex deleteXing = new Regex(@"\bdelete\s+\*\s+from\b", RegexOptions.IgnoreCase);
        /// <summary>
        /// Matches a whole quoted literal with one to three leading digits and then groups of
        /// exactly three. '1,234.00' and '1,234,567' match; '12,34' does not.
        /// </summary>
        private static readonly Regex qianFenWei = new Regex(@"^'-?\d{1,3}(,\d{3})+(\.\d+)?'$");
        // The one Jet text concatenation of the given SQL (the contact list of gy.FrmTQ).
        private static readonly Regex lianJie = new Regex(@"\blinkmanName\s*\+\s*ming\b", RegexOptions.IgnoreCase);

        /// <summary>
        /// Rewrites the Jet forms: "delete * from", #date# literals, linkmanName+ming and
        /// grouped amounts ('1,234.00').
        /// </summary>
        internal static string JetToSqlite(string sql)
        {
            // Scans the SQL left to right in three kinds of pieces: quoted literals, #...# date
            // literals and plain runs. The regex rewrites touch only plain runs, so text inside
            // quotes is never changed.
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            StringBuilder sb = new StringBuilder(sql.Length + 16);
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'')
                {
                    int j = i + 1;
                    while (j < sql.Length)
                    {
                        if (sql[j] == '\'')
                        {
                            // A doubled quote is an escaped quote, so 'O''Brien' stays one
                            // literal.
                            if (j + 1 < sql.Length && sql[j + 1] == '\'')
                            {
                                j += 2;
                                continue;
                            }
                            break;
                        }
                        j++;
                    }
                    // For an unterminated quote, j has reached the end; Math.Min keeps the
                    // substring inside the text, and the literal runs to the end.
                    string zhi = sql.Substring(i, Math.Min(j + 1, sql.Length) - i);
                    // N2 amounts such as '1,234.00': Jet read them as numbers
                    sb.Append(qianFenWei.IsMatch(zhi) ? zhi.Replace(",", "") : zhi);
                    i = j + 1;
                    continue;
                }
                if (c == '#')
                {
                    int j = sql.IndexOf('#', i + 1);
                    // Only a # with a closing # after it is tried as a date literal.
                    if (j > i)
                    {
                        string riqi = RiQi(sql.Substring(i + 1, j - i - 1));
                        if (riqi != null)
                        {
                            // The date becomes a quoted text in the stored form, which matches how
                            // jetriqi stores date columns.
                            sb.Append('\'').Append(riqi).Append('\'');
                            i = j + 1;
                            continue;
                        }
                    }
                }
                // When # opens no date, k stays at i, so that # alone is copied and scanning
                // resumes at the next character; "#abc#" comes through unchanged.
                int k = i;
                while (k < sql.Length && sql[k] != '\'' && sql[k] != '#')
                {
                    k++;
                }
                if (k == i)
                {
                    sb.Append(c);
                    i++;
                }
                else
                {
                    // The rewrite works on the plain run only, which stops at the next quote or #.
                    sb.Append(lianJie.Replace(deleteXing.Replace(sql.Substring(i, k - i), "delete from"), "linkmanName||ming"));
                    i = k;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// These exact formats are tried before any culture-dependent parsing.
        /// </summary>
        private static readonly string[] riqiGeShi = { "yyyy-MM-dd", "yyyy-M-d", "yyyy/M/d", "yyyy-MM-dd HH:mm:ss", "yyyy-M-d H:m:s", "yyyy/M/d H:m:s" };

        /// <summary>
        /// A date text in the form stored ('yyyy-MM-dd', with ' HH:mm:ss' when it has a time);
        /// null when the text is no date.
        /// </summary>
        internal static string RiQi(string s)
        {
            if (s == null)
            {
                return null;
            }
            s = s.Trim();
            // Texts shorter than 6 or longer than 30 characters give null without any parsing.
            if (s.Length < 6 || s.Length > 30)
            {
                return null;
            }
            DateTime d;
            // After the exact formats, the current culture is tried before the invariant one, so a
            // text with both day and month as numbers is read in the machine's day/month order.
            if (!DateTime.TryParseExact(s, riqiGeShi, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                && !DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                && !DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return null;
            }
            // A date at midnight comes back as date only, so a time of exactly 00:00:00 is
            // dropped.
            return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Goes through RiQi, so the SQL functions accept the same date texts as #...# literals.
        /// </summary>
        private static bool JieXi(object o, out DateTime d)
        {
            d = DateTime.MinValue;
            if (o == null || o == DBNull.Value)
            {
                return false;
            }
            string s = RiQi(Convert.ToString(o, CultureInfo.InvariantCulture));
            if (s == null)
            {
                return false;
            }
            // The output of RiQi is longer than 10 characters only when it includes a time, which
            // picks the parse pattern.
            d = DateTime.ParseExact(s, s.Length > 10 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd", CultureInfo.InvariantCulture);
            return true;
        }

        /// <summary>Jet format(value, 'yyyy-MM'…): dates with .NET date patterns.</summary>
        [SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class JetFormat : SqliteFunction
        {
            /// <summary>
            /// NULL gives NULL. A value that is not a date is returned as its text, and the pattern
            /// is ignored.
            /// </summary>
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                {
                    return null;
                }
                string fmt = Convert.ToString(args[1], CultureInfo.InvariantCulture);
                DateTime d;
                if (JieXi(args[0], out d))
                {
                    // fmt is read as a .NET date pattern; for example 'yyyy-MM' gives year and
                    // month joined by a hyphen.
                    return d.ToString(fmt, CultureInfo.InvariantCulture);
                }
                return Convert.ToString(args[0], CultureInfo.InvariantCulture);
            }
        }

        [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetLen : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                {
                    return null;
                }
                // Counts UTF-16 characters of the text form; for example 12.5 becomes "12.5",
                // which gives 4.
                return (long)Convert.ToString(args[0], CultureInfo.InvariantCulture).Length;
            }
        }

        [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetYear : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime d;
                // Returns NULL for anything that is not a date.
                return JieXi(args[0], out d) ? (object)(long)d.Year : null;
            }
        }

        [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetMonth : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime d;
                return JieXi(args[0], out d) ? (object)(long)d.Month : null;
            }
        }

        /// <summary>
        /// jetriqi(text): a date text brought to the stored form (triggers of schema.sql use it,
        /// as Jet turned date text into dates); other text unchanged.
        /// </summary>
        [SqliteFunction(Name = "jetriqi", Arguments = 1, FuncType = FunctionType.Scalar)]
        private class JetRiQi : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] == DBNull.Value)
                {
                    return null;
                }
                string s = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                // Text that is not a date is returned unchanged; a date text comes back in the
                // stored yyyy-MM-dd form.
                return RiQi(s) ?? s;
            }
        }
        #endregion
    }
}
