// Stand-in for lc's data class of accounts (account table and its joins).
using System;
using System.Data;

namespace dal
{
    public class account
    {
        // account with its lookups under Jet's names (see income.IncomeJoin). DataZDMX_3 is the
        // bank of the account: the issuer (fkjg) of its bank card details.
        internal const string AccountJoin =
            " left join (select mxID as k, name from DataZDMX) as DataZDMX on account.accounttype=DataZDMX.k" +
            " left join (select mxID as k, name, mrz from DataZDMX) as DataZDMX_1 on account.bizhongoneID=DataZDMX_1.k" +
            " left join (select mxID as k, name from DataZDMX) as DataZDMX_2 on account.bizhongtwoID=DataZDMX_2.k" +
            " left join (select accountID as k, max(fkjg) as name from bankaccount group by accountID) as DataZDMX_3 on account.accountID=DataZDMX_3.k" +
            " left join (select bianhao as k, zsname from Users) as Users_1 on account.chiyourenID=Users_1.k";

        /// <summary>
        /// Default column list handed to LiuShui.Lie together with the caller's cols. Lookup names
        /// are aliased in double quotes, e.g. "DataZDMX_1.name", so a result column keeps a dotted
        /// table.column name even though each joined derived table exposes only k and its own
        /// columns.
        /// </summary>
        internal const string AccountLie =
            "account.accountID as accountID, account.accounttype as accounttype, account.accountname as \"account.accountname\"," +
            " account.kaihudate as kaihudate, account.chiyourenID as chiyourenID, account.bizhongoneID as bizhongoneID," +
            " account.bizhongtwoID as bizhongtwoID, account.cunrunmoney as cunrunmoney, account.Vurrentbalance1 as Vurrentbalance1," +
            " account.Vurrentbalance2 as Vurrentbalance2, account.Overdraftlinit1 as Overdraftlinit1, account.Linmitremind as Linmitremind," +
            " account.beizhu as beizhu, account.beizhuone as beizhuone, account.zhsyzt as zhsyzt, account.kongzhi as kongzhi, account.glID as glID," +
            " DataZDMX.name as \"DataZDMX.name\", DataZDMX_1.name as \"DataZDMX_1.name\", DataZDMX_2.name as \"DataZDMX_2.name\"," +
            " DataZDMX_3.name as \"DataZDMX_3.name\", Users_1.zsname as \"Users_1.zsname\"";

        // With YE, the balance in the base currency (balance × rate of the account's currency).
        internal const string YeYuan =
            " from (select account.*, Vurrentbalance1*ifnull((select mrz from DataZDMX where DataZDMX.mxID=account.bizhongoneID),1) as YE from account) as account" + AccountJoin;

        /// <summary>
        /// where is appended verbatim after the joins, so it may carry a where clause, an order by,
        /// or nothing. Any exception is logged to standard error and becomes null, so callers must
        /// test for null before using the table.
        /// </summary>
        public DataTable AccountFill(string cols, string where)
        {
            try
            {
                return DbHelper.Query("select " + LiuShui.Lie(cols, AccountLie) + " from account" + AccountJoin + " " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.account.AccountFill: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 账户列表 (accountID, accountname) 加上 "新增账户" 一项.
        /// </summary>
        public DataTable AccountFillWithMore(string where)
        {
            // On failure the two-column table is built by hand so the extra row below can still be
            // added. The caller always gets a table, which at worst holds only that row.
            DataTable dt;
            try
            {
                dt = DbHelper.Query("select account.accountID as accountID, account.accountname as accountname from account" + AccountJoin + " " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.account.AccountFillWithMore: " + ex.Message);
                dt = new DataTable();
                dt.Columns.Add("accountID", typeof(string));
                dt.Columns.Add("accountname", typeof(string));
            }
            // Added last, after whatever order the where tail imposed, with an empty accountID.
            dt.Rows.Add("", "新增账户");
            return dt;
        }

        /// <summary>
        /// col is placed straight before YeYuan's from clause, so it can aggregate the converted YE
        /// column, e.g. sum(YE). Because YeYuan ends with AccountJoin, where may also name the join
        /// aliases.
        /// </summary>
        public string AccountYuE(string col, string where)
        {
            return LiuShui.Sum("select " + col + YeYuan + " " + where);
        }

        /// <summary>
        /// Returns the scalar of col over the joined account rows. Any exception is logged and
        /// becomes an empty string.
        /// </summary>
        public string AccountZD(string col, string where)
        {
            try
            {
                return DbHelper.Scalar("select " + col + " from account" + AccountJoin + " " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.account.AccountZD: " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Takes a complete statement built by the caller, passes it to LiuShui.Zhixing unchanged
        /// and returns its int.
        /// </summary>
        public int AccountUpdate(string sql)
        {
            return LiuShui.Zhixing(sql);
        }

        /// <summary>
        /// Same path as AccountUpdate: nothing here checks what kind of statement sql is.
        /// </summary>
        public int AccountADD(string sql)
        {
            return LiuShui.Zhixing(sql);
        }

        /// <summary>
        /// 下一个账户编号 (4 位).
        /// </summary>
        public string AccountAutoID()
        {
            return LiuShui.XiaYiGe("account", "accountID", "", 4);
        }

        /// <summary>
        /// Works like AccountFill, but reads from YeYuan's derived account table and adds YE to the
        /// default list. On failure it returns an empty table rather than null.
        /// </summary>
        public DataTable BBAccountFill(string cols, string where)
        {
            try
            {
                // Worked example of YE: Vurrentbalance1 200 with a currency whose mrz is 6.5 gives
                // YE 1300. With no matching DataZDMX row or a null mrz, ifnull falls back to 1 and
                // YE stays 200.
                return DbHelper.Query("select " + LiuShui.Lie(cols, AccountLie + ", account.YE as YE") + YeYuan + " " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.account.BBAccountFill: " + ex.Message);
                return new DataTable();
            }
        }
    }
}
