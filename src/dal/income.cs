// Stand-in for lc's data class of income/expense records (income table and its joins).
using System;
using System.Collections.Generic;
using System.Data;

namespace dal
{
    public class income
    {
        // The income rows with the lookups the forms read, under Jet's names: each lookup is a
        // derived table exposing only its key (k) and the columns read, so that bare names stay
        // unique and the DataZDMX_n aliases are in scope for the where tails.
        internal const string IncomeJoin =
            " left join (select accountID as k, accountname from account) as account on income.account=account.k" +
            " left join (select mxID as k, name from DataZDMX) as DataZDMX on income.jsfs=DataZDMX.k" +
            " left join (select mxID as k, name from DataZDMX) as DataZDMX_1 on income.ywlx=DataZDMX_1.k" +
            " left join (select mxID as k, name from DataZDMX) as DataZDMX_2 on income.zqzwlb=DataZDMX_2.k" +
            " left join (select mxID as k, name from DataZDMX) as DataZDMX_3 on income.accounttypeID=DataZDMX_3.k" +
            " left join (select mxID as k, name, dqz from DataZDMX) as DataZDMX_4 on income.bz=DataZDMX_4.k" +
            " left join (select typeID as k, typeName from shouzhitype) as shouzhitype on income.typeID=shouzhitype.k" +
            " left join (select kehuID as k, kehuName from kehu) as kehu on income.wldw=kehu.k" +
            " left join (select linkmanID as k, linkmanName from linkman) as linkman on income.linkman=linkman.k" +
            " left join (select taskID as k, taskName from task) as task on income.taskID=task.k" +
            " left join (select licaiID as k, licainame from licai) as licai on income.lcjhxm=licai.k" +
            " left join (select bianhao as k, zsname from Users) as Users on income.handler=Users.k";

        /// <summary>
        /// Default list for LiuShui.Lie: every income column, plus one looked-up name per join.
        /// Names are quoted where the alias keeps a dotted form, and the currency's dqz appears
        /// under its bare name.
        /// </summary>
        internal const string IncomeLie =
            "income.*, account.accountname as accountname, DataZDMX.name as \"DataZDMX.name\", DataZDMX_1.name as \"DataZDMX_1.name\"," +
            " DataZDMX_2.name as \"DataZDMX_2.name\", DataZDMX_3.name as \"DataZDMX_3.name\", DataZDMX_4.name as \"DataZDMX_4.name\"," +
            " DataZDMX_4.dqz as dqz, shouzhitype.typeName as typeName, kehu.kehuName as kehuName, linkman.linkmanName as linkmanName," +
            " task.taskName as taskName, licai.licainame as licainame, Users.zsname as zsname";

        // Amounts in the base currency: beizhuone holds the rate of the entry's currency.
        internal const string BwbYuan =
            " from (select income.*, incomemoney*ifnull(nullif(beizhuone,''),1) as SR, expensemoney*ifnull(nullif(beizhuone,''),1) as ZC from income) as income" + IncomeJoin;

        /// <summary>
        /// 下一个收支编号: yyyyMMdd + 4 位流水号.
        /// </summary>
        public string IncomeBianHao(string riqi)
        {
            return LiuShui.XiaYiGe("income", "ID", riqi, 4);
        }

        /// <summary>
        /// 新的关联编号 (glID), 同一笔业务的几行共用.
        /// </summary>
        public string IncomeAutoID()
        {
            // Same helper as IncomeBianHao, but on the glID column with no prefix and a width of
            // 10.
            return LiuShui.XiaYiGe("income", "glID", "", 10);
        }

        public DataTable IncomeFill(string cols, string where)
        {
            try
            {
                // where is appended verbatim after the twelve joins, so it may filter on any
                // lookup alias. Any exception is logged and yields null.
                return DbHelper.Query("select " + LiuShui.Lie(cols, IncomeLie) + " from income" + IncomeJoin + " " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.income.IncomeFill: " + ex.Message);
                return null;
            }
        }

        public string IncomeQiuHe(string col, string where)
        {
            // Reads from the bare income table with no joins, so where can name only income's own
            // columns. A tail mentioning account or DataZDMX_n does not resolve here but does in
            // IncomeQiuHebwb.
            return LiuShui.Sum("select sum(" + col + ") from income " + where);
        }

        public bool IncomeAdd(List<string> sqls)
        {
            // The whole list goes to DbHelper.ExecuteTran in one call, and its bool is returned as
            // is.
            return DbHelper.ExecuteTran(sqls);
        }

        public string selectsz(string col, string where)
        {
            try
            {
                // Also queries income without joins. Any exception is logged and returns an empty
                // string.
                return DbHelper.Scalar("select " + col + " from income " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.income.selectsz: " + ex.Message);
                return "";
            }
        }

        public DataTable Income_BWB_Fill(string cols, string where)
        {
            try
            {
                // SR and ZC come from BwbYuan. For example, incomemoney 100 with beizhuone '6.5'
                // gives SR 650. If beizhuone is '', nullif turns it into null, ifnull turns that
                // into 1, and SR stays 100. ZC does the same with expensemoney. Returns null on
                // any exception.
                return DbHelper.Query("select " + LiuShui.Lie(cols, IncomeLie + ", income.SR as SR, income.ZC as ZC") + BwbYuan + " " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.income.Income_BWB_Fill: " + ex.Message);
                return null;
            }
        }

        public string IncomeQiuHebwb(string expr, string where)
        {
            // expr is wrapped in sum() and may use SR or ZC. Because BwbYuan ends with IncomeJoin,
            // where may also name the lookup aliases.
            return LiuShui.Sum("select sum(" + expr + ")" + BwbYuan + " " + where);
        }
    }
}
