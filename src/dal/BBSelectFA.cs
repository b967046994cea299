// Stand-in for lc's data class of the saved report query schemes (BBSelectFA table).
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace dal
{
    /// <summary>
    /// Each method builds its SQL and passes it to DbHelper, or to LiuShui.Zhixing for writes.
    /// </summary>
    public class BBSelectFA
    {
        /// <summary>
        /// where is appended right after the table name, so it must bring its own "where" keyword,
        /// or be empty to get every row. On error it logs to stderr and returns an empty table with
        /// no columns.
        /// </summary>
        public DataTable selectdtsz(string where)
        {
            try
            {
                return DbHelper.Query("select * from BBSelectFA " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.BBSelectFA.selectdtsz: " + ex.Message);
                return new DataTable();
            }
        }

        /// <summary>
        /// col and where go into the SQL text unchanged. Both no row and a NULL value give "", as
        /// does any error.
        /// </summary>
        public string selectsz(string col, string where)
        {
            try
            {
                return DbHelper.Scalar("select " + col + " from BBSelectFA " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.BBSelectFA.selectsz: " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// All values are bound as parameters. This is the only place BBname is set; any error here
        /// is not caught.
        /// </summary>
        public void insertfa(string name, string startdate, string stopdate, string type, string account, string bmsx, string settle, string bbname)
        {
            LiuShui.Zhixing("insert into BBSelectFA(BSFname,BSFstartdate,BSFstopdate,BSFtype,BSFaccount,BSBMSX,BSASFettle,BBname) values(@n,@d1,@d2,@t,@a,@b,@s,@bb)",
                new SqliteParameter("@n", name), new SqliteParameter("@d1", startdate), new SqliteParameter("@d2", stopdate),
                new SqliteParameter("@t", type), new SqliteParameter("@a", account), new SqliteParameter("@b", bmsx),
                new SqliteParameter("@s", settle), new SqliteParameter("@bb", bbname));
        }

        /// <summary>
        /// Changes every field except BBname, for the row whose BSFid equals id.
        /// </summary>
        public void updatefa(string name, string startdate, string stopdate, string type, string account, string bmsx, string settle, string id)
        {
            LiuShui.Zhixing("update BBSelectFA set BSFname=@n,BSFstartdate=@d1,BSFstopdate=@d2,BSFtype=@t,BSFaccount=@a,BSBMSX=@b,BSASFettle=@s where BSFid=@id",
                new SqliteParameter("@n", name), new SqliteParameter("@d1", startdate), new SqliteParameter("@d2", stopdate),
                new SqliteParameter("@t", type), new SqliteParameter("@a", account), new SqliteParameter("@b", bmsx),
                new SqliteParameter("@s", settle), new SqliteParameter("@id", id));
        }

        /// <summary>
        /// ids: "3,5,9".
        /// </summary>
        public void deletesz(string ids)
        {
            // ids is placed inside the in (...) list exactly as given.
            LiuShui.Zhixing("delete from BBSelectFA where BSFid in (" + ids + ")");
        }
    }
}
