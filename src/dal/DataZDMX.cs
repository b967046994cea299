// Stand-in for lc's data class of the dictionary entries (DataZDMX table).
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace dal
{
    public class DataZDMX
    {
        /// <summary>
        /// col and where are inserted unchanged; both no value and an error give "".
        /// </summary>
        public string GetName(string col, string where)
        {
            try
            {
                return DbHelper.Scalar("select " + col + " from DataZDMX " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.DataZDMX.GetName: " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// 字典 zdname 的条目; tiaojian 接在条件后 (" and mxID&lt;&gt;'x'").
        /// </summary>
        public DataTable FillZD(string zdname, string tiaojian, bool paixu)
        {
            try
            {
                // tiaojian sits between the zdID condition and order by, so it must begin with
                // "and". If no DataZD row has that zdname, the subquery yields NULL and the table
                // is empty.
                return DbHelper.Query("select * from DataZDMX where zdID=(select zdID from DataZD where zdname=@zdname) " + tiaojian + " order by mxID",
                    new SqliteParameter("@zdname", zdname));
            }
            catch (Exception ex)
            {
                // Returns null on error, unlike selectdtzdmx, so callers must check for null.
                Console.Error.WriteLine("dal.DataZDMX.FillZD: " + ex.Message);
                return null;
            }
        }

        public DataTable selectdtzdmx(string cols, string where)
        {
            try
            {
                // cols and where are inserted into the SQL unchanged.
                return DbHelper.Query("select " + cols + " from DataZDMX " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.DataZDMX.selectdtzdmx: " + ex.Message);
                return new DataTable();
            }
        }

        /// <summary>
        /// 下一个条目编号 (4 位).
        /// </summary>
        public string autoid()
        {
            // Delegates numbering to LiuShui.XiaYiGe for column mxID with width 4.
            return LiuShui.XiaYiGe("DataZDMX", "mxID", "", 4);
        }

        /// <summary>
        /// True when the id is taken or the name already exists (names are looked up without zdID).
        /// </summary>
        public bool ynchongfu(string mxID, string zdID, string name)
        {
            // count(*) always yields one row, so Scalar returns digits here and never "". For
            // example "2" gives true and "0" gives false.
            string n = DbHelper.Scalar("select count(*) from DataZDMX where mxID=@mxID or name=@name",
                new SqliteParameter("@mxID", mxID), new SqliteParameter("@name", name));
            return n != "0";
        }

        public void insertsjzd(string mxID, string zdID, string name)
        {
            // All three values are bound as parameters; no duplicate check is made here.
            LiuShui.Zhixing("insert into DataZDMX(mxID,zdID,name) values(@mxID,@zdID,@name)",
                new SqliteParameter("@mxID", mxID), new SqliteParameter("@zdID", zdID), new SqliteParameter("@name", name));
        }

        public void updateZDMX(string set, string mxID)
        {
            // set is a raw assignment list such as "name=@x" or "name='a'" inserted as given; only
            // mxID is bound.
            LiuShui.Zhixing("update DataZDMX set " + set + " where mxID=@mxID", new SqliteParameter("@mxID", mxID));
        }
    }
}
