/*
 * Writes one user-action row (timestamp, user, action text) to the rizhi table, catching database
 * errors so a failed log never breaks the caller.
 */
using System;
using Mono.Data.Sqlite;

namespace gy
{
    /// <summary>
    /// 日志管理：记录用户操作（rizhi 表：时间、用户、操作）
    /// </summary>
    public static class RiZhiGuanLi
    {
        /// <summary>
        /// 写一条操作日志；写不进去不影响已完成的操作
        /// </summary>
        public static void RiZhi(string caozuo)
        {
            try
            {
                // The current user's name is looked up by BenRenID; when the lookup yields an
                // empty string, the ID itself is logged instead.
                string user = dal.DbHelper.Scalar("select zsname from Users where bianhao=@id", new SqliteParameter("@id", dal.User.BenRenID));
                dal.DbHelper.Execute("insert into rizhi(rzdate,username,caozuo) values(@rq,@user,@cz)",
                    new SqliteParameter("@rq", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    new SqliteParameter("@user", user == "" ? dal.User.BenRenID : user),
                    new SqliteParameter("@cz", caozuo));
            }
            catch (SqliteException ex)
            {
                Console.Error.WriteLine("gy.RiZhiGuanLi: " + ex.Message);
            }
        }
    }
}
