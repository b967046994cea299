// Stand-in for lc's data class of the family members (Users table).
using System;
using System.Data;

namespace dal
{
    public class User
    {
        /// <summary>
        /// bianhao of the owner, the user lc runs as (seed.sql).
        /// </summary>
        public const string BenRenID = "0001";

        /// <summary>
        /// Users rows; "9999" (更多…) sorts last.
        /// </summary>
        public DataTable UserFill(string cols, string where)
        {
            string sql = "select " + cols + " from Users " + where;
            if (sql.IndexOf("order by", StringComparison.OrdinalIgnoreCase) < 0)
            {
                sql += " order by bianhao";
            }
            try
            {
                return DbHelper.Query(sql);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.User.UserFill: " + ex.Message);
                return new DataTable();
            }
        }
    }
}
