// Shared pieces of the dal classes: next free ids, "*" expansion, sums, writes.
using System;
using System.Globalization;

namespace dal
{
    internal static class LiuShui
    {
        /// <summary>
        /// Next free id: prefix + a number of the given width, one past the largest of that form.
        /// </summary>
        internal static string XiaYiGe(string table, string col, string prefix, int width)
        {
            string max = DbHelper.Scalar("select max(" + col + ") from " + table + " where length(" + col + ")=@len and substr(" + col + ",1,@plen)=@prefix and substr(" + col + ",@plen+1) not glob '*[^0-9]*'",
                new Mono.Data.Sqlite.SqliteParameter("@len", prefix.Length + width),
                new Mono.Data.Sqlite.SqliteParameter("@plen", prefix.Length),
                new Mono.Data.Sqlite.SqliteParameter("@prefix", prefix));
            long n = 1;
            if (max != "")
            {
                n = long.Parse(max.Substring(prefix.Length), CultureInfo.InvariantCulture) + 1;
            }
            return prefix + n.ToString(new string('0', width), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The column list: "*" stands for the explicit list with Jet's names.
        /// </summary>
        internal static string Lie(string cols, string xing)
        {
            return cols == null || cols.Trim() == "*" ? xing : cols;
        }

        /// <summary>
        /// Runs a statement; rows affected, 0 when it fails.
        /// </summary>
        internal static int Zhixing(string sql, params Mono.Data.Sqlite.SqliteParameter[] ps)
        {
            try
            {
                return DbHelper.Execute(sql, ps);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal: " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// A sum as text, "0" when there is nothing to add up.
        /// </summary>
        internal static string Sum(string sql)
        {
            string s;
            try
            {
                s = DbHelper.Scalar(sql);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal: " + ex.Message);
                s = "";
            }
            return s == "" ? "0" : s;
        }
    }
}
