/*
 * Saves one income or expense entry from the form's controls into the database. ADD first runs a
 * chain of field checks. It then loads the chosen account and this year's budgets, enforces the
 * rules for fixed-term accounts and the balance or overdraft limits, and passes budget usage to
 * anyuetixing. Next it builds an ordered list of SQL statements: an optional linked debt or credit
 * row for "代收"/"代支", an optional asset row, the main income row, and the account balance update.
 * In the "ZhuXiao && SBZ" mode the list goes to the ReturnSQLListValues callback instead of being
 * run. Otherwise it is committed through ince.IncomeAdd, and on success the asset photo is stored,
 * the action is logged, and the form is either reset for the next entry or closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using JMControls;

namespace lc
{
    public partial class Frmincome : gy.FormFather
    {
        #region 增加
        /// <summary>
        /// The validations form one if/else-if chain: the first failing check shows its warning and
        /// the method ends without saving. Only when date, category, account and a positive amount
        /// are all present does the final else block run.
        /// </summary>
        private void ADD()
        {
            if (jm_dtp_date.Text == "")
            {
                MessageBox.Show("日期不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                if (jm_cbox_type.Text == "")
                {
                    MessageBox.Show("类别不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                    if (jm_cbox_account.Text == "")
                    {
                        MessageBox.Show("账户名称不允许为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        if (jm_otxt_money.Text == "")
                        {
                            MessageBox.Show("金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // After the warning, the amount box is put back to "0.00", the value
                            // the later checks and the reset path treat as "no amount".
                            jm_otxt_money.Text = "0.00";
                        }
                        else
                            if (jm_otxt_money.Text == "0.00")
                            {
                                // Matches the exact text "0.00". Other ways of writing zero, such
                                // as "0" or "0.0", fall through to the numeric test below.
                                MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            }
                            else if (Convert.ToDecimal(jm_otxt_money.Text) <= 0)
                            {
                                // Catches anything that parses to zero or less, for example "0" or
                                // "-12.5". The box is then reset to "0.00".
                                MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                jm_otxt_money.Text = "0.00";

                            }
                            else
                            {
                                // acc is a form field, not a local, because the 代收/代支 branches
                                // call acc.AccountZD on it later in this method.
                                acc = new dal.account();
                                // Loads the selected account by the accountID held in the combo's
                                // SelectedValue. The columns used below are the kind name
                                // "DataZDMX.name", "bizhongoneID", the balance "Vurrentbalance1",
                                // the limit "Overdraftlinit1" and the flag "Linmitremind".
                                DataTable accdt = acc.AccountFill("*", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                bud = new dal.budget();
                                // Matches budgetdate against the first four characters of the date
                                // text. With the "yyyy-MM-dd" format that the reset path writes,
                                // those four characters are the year.
                                DataTable budt = bud.ChaXunBudget("*", "where budgetdate='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "'");
                                // For the two fixed-term account kinds, only the four adjustment
                                // categories listed in the message are allowed. Any other category
                                // shows the warning, and nothing is saved.
                                if ((accdt.Rows[0]["DataZDMX.name"].ToString() == "银行卡定期" || accdt.Rows[0]["DataZDMX.name"].ToString() == "定期存折") && jm_cbox_type.Text != "余额调整支出" && jm_cbox_type.Text != "盘亏支出" && jm_cbox_type.Text != "余额调整收入" && jm_cbox_type.Text != "盘盈收入")
                                {
                                    // No return is needed here: the else branch holds all the
                                    // saving code, so the method simply ends after this message.
                                    MessageBox.Show("当前账户为定期账户，只能做“余额调整支出”、“余额调整收入”、“盘亏支出”、“盘盈收入”业务操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    // Both helpers are created only once the account has passed
                                    // the fixed-term rule. ince runs the sums, IDs and inserts,
                                    // and zdzb looks up DataZDMX ids and values by name.
                                    ince = new dal.income();
                                    zdzb = new dal.DataZDMX();
                                    //参数赋值开始
                                    List<string> strlist = new List<string>();//用于存放要添加的sql语句列表
                                    // Receives the result of IncomeQiuHe for the period being
                                    // checked and is passed to anyuetixing. It is overwritten for
                                    // each budget row.
                                    string heji = "";//某种类型的总支出
                                    // The first character of the category Tag sets the direction
                                    // for the rest of the method. "1" is the expense path: the
                                    // amount goes to expensemoney, the balance decreases and the
                                    // balance checks run. Any other value is the income path.
                                    string accountType = jm_cbox_type.Tag.ToString().Substring(0, 1);//业务账户类别
                                    // Both amount strings start at "0.00", so the side that is not
                                    // used is stored as zero in the insert.
                                    string incomemoney = "0.00";//收入金额
                                    string expensemoney = "0.00";//支出金额
                                    // The account's new balance, computed from the loaded balance
                                    // and the amount, then written by the final UPDATE.
                                    decimal yue = 0.00m;//账户余额
                                    // Receives a DataZDMX mxID looked up by name. It is written to
                                    // the ywlx column of the main income row.
                                    string glid = "";//账户类别
                                    // Stays "" when no settlement method is chosen, and "" is then
                                    // stored.
                                    string jsfs = "";//结算方式
                                    // Stays "" when the handler combo is blank.
                                    string handler = "";//业务经办人
                                    // Receives the "mrz" value of the DataZDMX entry whose mxID
                                    // equals bizhongoneID. It is stored in beizhuone, and in
                                    // beizhuTwo of the asset row.
                                    string accounttype = "";//账户种类
                                    // The bizhongoneID value is written to the bz column of every
                                    // income row and to beizhuOne of the asset row.
                                    string lhid = accdt.Rows[0]["bizhongoneID"].ToString();//账户汇率ID
                                    accounttype = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + accdt.Rows[0]["bizhongoneID"].ToString() + "'");//账户种类
                                    // Only the else branch of this test can stop the save here,
                                    // with the "enter an account first" warning. The inner checks
                                    // apply only to expenses.
                                    if (accdt.Rows.Count > 0)
                                    {
                                        if(accountType =="1")
                                        {
                                            // A credit card ("信用卡") whose Linmitremind is "1" may
                                            // go below zero down to its overdraft limit. Credit
                                            // cards with any other flag use the plain balance
                                            // rules in the else branch.
                                            if (accdt.Rows[0]["DataZDMX.name"].ToString() == "信用卡" && accdt.Rows[0]["Linmitremind"].ToString() == "1")
                                            {
                                                // Spendable amount is balance plus limit. For
                                                // example, a balance of -300 with a limit of 1000
                                                // gives 700.
                                                decimal surplus = Convert.ToDecimal(accdt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(accdt.Rows[0]["Overdraftlinit1"].ToString());
                                                // The test is strictly less-than, so with 700
                                                // available an amount of 700 passes and 700.01 is
                                                // refused.
                                                if (surplus < Convert.ToDecimal(jm_otxt_money.Text.ToString()))
                                                {
                                                    MessageBox.Show("当前账户不能再继续透支了，请选择其它账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                            else
                                            {
                                                // For ordinary accounts, a balance of exactly zero
                                                // refuses any expense before the amount is compared.
                                                if (Convert.ToDouble(accdt.Rows[0]["Vurrentbalance1"].ToString()) == 0)
                                                {
                                                    MessageBox.Show("当前没有足够的金额可取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                                // The amount may equal the balance: with a balance
                                                // of 500, 500 passes and 500.01 is refused. This
                                                // comparison uses double, while the credit-card
                                                // branch uses decimal.
                                                if (Convert.ToDouble(jm_otxt_money.Text.ToString()) > Convert.ToDouble(accdt.Rows[0]["Vurrentbalance1"].ToString()))
                                                {
                                                    MessageBox.Show("金额大于当前账户余额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("请先录入账户再增加!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                    #region 预算金额判断
                                    // The budget section only reports through anyuetixing. ADD
                                    // does not use any result from those calls, and control always
                                    // goes on to the saving steps.
                                    if (budt.Rows.Count > 0)
                                    {
                                        // The month is a string without a leading zero ("1" to
                                        // "12"), which is why the blocks below compare against
                                        // "1", "2" and so on.
                                        string month = Convert.ToDateTime(jm_dtp_date.Text.ToString()).Month.ToString();
                                        // Each budget row for the year is expanded through a
                                        // prefix match on its budgetID.
                                        for (int o = 0; o < budt.Rows.Count; o++)
                                        {
                                            bud = new dal.budget();
                                            // LIKE 'id%' returns the row itself plus every row
                                            // whose budgetID starts with that id.
                                            DataTable budmxt = bud.ChaXunBudget("*", " where budgetID like '" + budt.Rows[o]["budgetID"].ToString() + "%'");
                                            for (int i = 0; i < budmxt.Rows.Count; i++)
                                            {
                                                // Keeps only rows whose budgetID is longer than 4
                                                // characters and whose Percentage is above zero. A
                                                // row with a zero Percentage is never checked.
                                                if (budmxt.Rows[i]["budgetID"].ToString().Length > 4 && Convert.ToDecimal(budmxt.Rows[i]["Percentage"].ToString()) > 0.00m)
                                                {
                                                    // "按月" rows compare against the budget column for
                                                    // the entry's month. Only the one month block
                                                    // matching month runs.
                                                    if (budmxt.Rows[i]["budgettype"].ToString() == "按月")
                                                    {
                                                        // The Percentage of the budget row is passed to
                                                        // anyuetixing as its first argument.
                                                        decimal Percentage = Convert.ToDecimal(budmxt.Rows[i]["Percentage"].ToString());
                                                        // January. The sum covers records of this category
                                                        // (typeID equals the category Tag) whose incomedate,
                                                        // formatted as 'yyyy-MM', equals year + "-01". The
                                                        // amount being entered is not inserted yet, so it is
                                                        // not in the sum.
                                                        if (month == "1")
                                                        {
                                                            // Expenses add up the expensemoney column and
                                                            // incomes the incomemoney column, matching the side
                                                            // the new row will fill.
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01'");
                                                            }
                                                            // The sum is queried for every budget row, but
                                                            // anyuetixing is called only when the row's
                                                            // shouzhitype equals the category Tag.
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                // The January figure is read from the "yiyuebudget"
                                                                // column, and the message names the month and the
                                                                // category text.
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["yiyuebudget"].ToString());
                                                            }
                                                        }
                                                        // February: same steps as January, with period year
                                                        // + "-02" and budget column "eryuebudget".
                                                        if (month == "2")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-02'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-02'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["eryuebudget"].ToString());
                                                            }
                                                        }
                                                        // March: period year + "-03", budget column
                                                        // "sanyuebudget".
                                                        if (month == "3")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["sanyuebudget"].ToString());
                                                            }
                                                        }
                                                        // April: period year + "-04", budget column
                                                        // "siyuebudget".
                                                        if (month == "4")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["siyuebudget"].ToString());
                                                            }
                                                        }
                                                        // May: period year + "-05", budget column
                                                        // "wuyuebudget".
                                                        if (month == "5")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-05'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-05'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["wuyuebudget"].ToString());
                                                            }
                                                        }
                                                        // June: period year + "-06", budget column
                                                        // "liuyuebudget".
                                                        if (month == "6")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["liuyuebudget"].ToString());
                                                            }
                                                        }
                                                        // July: period year + "-07", budget column
                                                        // "qiyuebudget".
                                                        if (month == "7")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["qiyuebudget"].ToString());
                                                            }
                                                        }
                                                        // August: period year + "-08", budget column
                                                        // "bayuebudget".
                                                        if (month == "8")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-08'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-08'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["bayuebudget"].ToString());
                                                            }
                                                        }
                                                        // September: period year + "-09", budget column
                                                        // "jiuyuebudget".
                                                        if (month == "9")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["jiuyuebudget"].ToString());
                                                            }
                                                        }
                                                        // October: month is the two-character string "10",
                                                        // and the period is year + "-10", budget column
                                                        // "shiyuebudget".
                                                        if (month == "10")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["shiyuebudget"].ToString());
                                                            }
                                                        }
                                                        // November: period year + "-11", budget column
                                                        // "shiyiyuebudget".
                                                        if (month == "11")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-11'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-11'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["shiyiyuebudget"].ToString());
                                                            }
                                                        }
                                                        // December: period year + "-12", budget column
                                                        // "shieryuebudget".
                                                        if (month == "12")
                                                        {
                                                            if (accountType == "1")
                                                            {
                                                                heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                                            }
                                                            else
                                                            {
                                                                heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                                            }
                                                            if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                            {
                                                                anyuetixing(Percentage, heji, "个人预算按月," + month + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["shieryuebudget"].ToString());
                                                            }
                                                        }
                                                    }
                                                    else
                                                        if (budmxt.Rows[i]["budgettype"].ToString() == "按季")
                                                        {
                                                            // "按季" rows add up the whole quarter that holds the
                                                            // entry's month. The month string is converted to a
                                                            // number for the range tests.
                                                            decimal Percentage = Convert.ToDecimal(budmxt.Rows[i]["Percentage"].ToString());

                                                            // First quarter: a month of 2 lands here. BETWEEN
                                                            // year-01 AND year-03 works as a text range because
                                                            // the 'yyyy-MM' strings are zero-padded, and the
                                                            // budget column is "yijidubudget".
                                                            if (Convert.ToInt32(month) >= 1 && Convert.ToInt32(month) <= 3)
                                                            {
                                                                if (accountType == "1")
                                                                {
                                                                    heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                                                }
                                                                else
                                                                {
                                                                    heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                                                }
                                                                if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                                {
                                                                    anyuetixing(Percentage, heji, "个人预算按季,一季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["yijidubudget"].ToString());
                                                                }
                                                            }
                                                            // Second quarter, months 4 to 6: range year-04 to
                                                            // year-06, budget column "erjidubudget".
                                                            if (Convert.ToInt32(month) >= 4 && Convert.ToInt32(month) <= 6)
                                                            {
                                                                if (accountType == "1")
                                                                {
                                                                    heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                                                }
                                                                else
                                                                {
                                                                    heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                                                }
                                                                if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                                {
                                                                    anyuetixing(Percentage, heji, "个人预算按季,二季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["erjidubudget"].ToString());
                                                                }
                                                            }
                                                            // Third quarter, months 7 to 9: range year-07 to
                                                            // year-09, budget column "sanjidubudget".
                                                            if (Convert.ToInt32(month) >= 7 && Convert.ToInt32(month) <= 9)
                                                            {
                                                                if (accountType == "1")
                                                                {
                                                                    heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                                                }
                                                                else
                                                                {
                                                                    heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                                                }
                                                                if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                                {
                                                                    anyuetixing(Percentage, heji, "个人预算按季,三季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["sanjidubudget"].ToString());
                                                                }
                                                            }
                                                            // Fourth quarter, months 10 to 12: range year-10 to
                                                            // year-12, budget column "sijidubudget".
                                                            if (Convert.ToInt32(month) >= 10 && Convert.ToInt32(month) <= 12)
                                                            {
                                                                if (accountType == "1")
                                                                {
                                                                    heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                                                }
                                                                else
                                                                {
                                                                    heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                                                }
                                                                if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                                {
                                                                    anyuetixing(Percentage, heji, "个人预算按季,四季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["sijidubudget"].ToString());
                                                                }
                                                            }
                                                        }
                                                        else
                                                            if (budmxt.Rows[i][3].ToString() == "按年")
                                                            {
                                                                // "按年" is detected from the column at position 3 of
                                                                // budmxt rather than by the name "budgettype". The
                                                                // sum covers year-01 to year-12 and the budget
                                                                // column is "nianbudget".
                                                                decimal Percentage = Convert.ToDecimal(budmxt.Rows[i]["Percentage"].ToString());
                                                                if (accountType == "1")
                                                                {
                                                                    heji = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                                                }
                                                                else
                                                                {
                                                                    heji = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                                                }
                                                                if (budmxt.Rows[i]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                                                {
                                                                    anyuetixing(Percentage, heji, "个人预算按年,全年" + jm_cbox_type.Text.ToString(), budmxt.Rows[i]["nianbudget"].ToString());
                                                                }
                                                            }
                                                }
                                            }
                                        }
                                    }
                                    #endregion
                                    // Picks the ywlx id, the amount column and the new balance for
                                    // the direction chosen by the category Tag.
                                    if (accountType == "1")
                                    {
                                        // Asset details were entered (AssZhi) and the category
                                        // text is "资产", so the entry is recorded under the "资产支出"
                                        // id instead of the plain "支出" id.
                                        if (AssZhi && jm_cbox_type.Text == "资产")
                                        {
                                            //如果是资产购入
                                            glid = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='资产支出'");
                                        }
                                        else
                                        {
                                            //正常账户支出
                                            glid = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='支出'");
                                        }
                                        expensemoney = jm_otxt_money.Text;
                                        incomemoney = "0.00";
                                        // New balance is old balance minus amount, rounded to 2
                                        // places with decimal.Round's default to-even rule. For
                                        // example, 1000.00 minus 250.555 gives 749.445, which
                                        // rounds to 749.44.
                                        yue = decimal.Round(Convert.ToDecimal(accdt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_money.Text.ToString()), 2);
                                    }
                                    else
                                    {
                                        //正常账户收入
                                        glid = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='收入'");
                                        expensemoney = "0.00";
                                        incomemoney = jm_otxt_money.Text;
                                        // New balance is old balance plus amount. For example,
                                        // 1000 plus 250.5 gives 1250.50. No limit check applies to
                                        // income.
                                        yue = decimal.Round(Convert.ToDecimal(accdt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_money.Text.ToString()), 2);
                                    }
                                    if (jm_cbox_jsfs.Text != "")
                                    {
                                        // SelectedValue is read only when the combo shows text, so
                                        // a blank combo leaves jsfs as "".
                                        jsfs = jm_cbox_jsfs.SelectedValue.ToString();
                                    }
                                    if (jm_cbox_handler.Text != "")
                                    {
                                        // "更多…" is a list entry rather than a real handler, so
                                        // selection is moved to index 0 first. The stored handler
                                        // is then the value of that first entry.
                                        if (jm_cbox_handler.Text == "更多…")
                                        {
                                            jm_cbox_handler.SelectedIndex = 0;
                                        }
                                        handler = jm_cbox_handler.SelectedValue.ToString();
                                    }
                                    // Filled only for "代收" or "代支". It goes into glID of both the
                                    // extra row and the main row, which links the two records.
                                    string zqid = "";
                                    // "代收" adds a second income row ahead of the main one. Its
                                    // zqzwlb is the "我向他人借款" id, its ywlx the "债务" id, jkr the
                                    // handler combo text, yjhkrq the entry date, and hkwb '0' with
                                    // nlv '0.00'.
                                    if (jm_cbox_type.Text == "代收")
                                    {
                                        string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                        // One new id from IncomeAutoID serves as the shared glID
                                        // of the pair.
                                        zqid = ince.IncomeAutoID();
                                        string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'");
                                        // The account's "accounttype" field becomes accounttypeID
                                        // of the extra row. The main row uses the form's
                                        // AccounttypeID instead.
                                        string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                        //自动的单号每次加一的代码开始
                                        string datePart = jm_txt_ID.Text.Substring(0, 8).ToString();
                                        // The ID is read as an 8-character prefix followed by a
                                        // number, and the extra row takes the next number, padded
                                        // by "0000". For example, prefix P with "0012" gives P +
                                        // "0013". "9999" would give the five digits "10000".
                                        string nextID = (Convert.ToInt32(jm_txt_ID.Text.Substring(8).ToString()) + 1).ToString("0000");
                                        nextID = datePart + nextID;
                                        //自动的单号每次加一的代码结束
                                        strlist.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + nextID + "','" + zqid + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + incomemoney + "','" + expensemoney + "','" + guanlianbz + "','" + jm_cbox_handler.Text.Replace("'", "''") + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + lhid + "','0.00','" + handler + "','" + jm_dtp_date.Text + "','0','" + jm_txt_beizhu.Text.Replace("'", "''") + "','" + jijianc + "','" + accounttype + "','" + jm_cbox_type.Tag + "')");
                                    }
                                    // "代支" mirrors "代收" with the "债权" id for ywlx and "他人向我借款" for
                                    // zqzwlb. Both blocks use the same number scheme.
                                    if (jm_cbox_type.Text == "代支")
                                    {
                                        string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                        zqid = ince.IncomeAutoID();
                                        string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'");
                                        string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                        //自动的单号每次加一的代码开始
                                        string datePart = jm_txt_ID.Text.Substring(0, 8).ToString();
                                        string nextID = (Convert.ToInt32(jm_txt_ID.Text.Substring(8).ToString()) + 1).ToString("0000");
                                        nextID = datePart + nextID;
                                        //自动的单号每次加一的代码结束
                                        strlist.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + nextID + "','" + zqid + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + incomemoney + "','" + expensemoney + "','" + guanlianbz + "','" + jm_cbox_handler.Text.Replace("'", "''") + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + lhid + "','0.00','" + handler + "','" + jm_dtp_date.Text + "','0','" + jm_txt_beizhu.Text.Replace("'", "''") + "','" + jijianc + "','" + accounttype + "','" + jm_cbox_type.Tag + "')");
                                    }
                                    // The asset row points back to the entry through incomeid =
                                    // jm_txt_ID. It takes its value from the amount box and its
                                    // fields from the Ass* form fields; shifouxingou is '1', and
                                    // startdate and enddate are both today's short date.
                                    if (AssZhi && jm_cbox_type.Text == "资产")
                                    {
                                        strlist.Add("insert into assetsdengji(assetsID,assetstypeID,assetsname,shifouxingou,ZCaccount,laiyuanID,shuliang,assetsmoney,gourudate,shiyongzhuangtaiID,incomeid,beizhuOne,beizhuTwo,startdate,enddate) values('" + AssID + "','" + AssType + "','" + AssMC.Replace("'", "''") + "','1','" + jm_cbox_account.SelectedValue.ToString() + "','" + AssLY + "','" + AssSL + "','" + jm_otxt_money.Text + "','" + AssDate + "','" + AssSYZT + "','" + jm_txt_ID.Text + "','" + lhid + "','" + accounttype + "','" + DateTime.Now.ToShortDateString() + "','" + DateTime.Now.ToShortDateString() + "')");
                                    }
                                    else if (AssZhi && jm_cbox_type.Text != "资产")
                                    {
                                        // Asset details exist but the category is not "资产". The
                                        // user is told no asset record will be made, and saving
                                        // goes on without one.
                                        MessageBox.Show("您所填写的资产信息，将不生成资产记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                    //保存图片多张图片
                                    string lbtpnr = "";//连接字符串
                                    // Builds a '#'-joined list of attachment names for beizhutwo,
                                    // and copies each file into the Image folder under the
                                    // application's startup path. The copies happen before any SQL
                                    // runs.
                                    for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                                    {
                                        if (i == 0)
                                        {
                                            lbtpnr = jm_cbox_FuJian.Items[i].ToString();
                                        }
                                        else
                                        {
                                            lbtpnr = lbtpnr + "#" + jm_cbox_FuJian.Items[i].ToString();
                                        }
                                        // Tag holds the source paths joined by '#', in the same
                                        // order as Items. Path i belongs to item i, so the two
                                        // lists must stay aligned.
                                        string[] tpnr = jm_cbox_FuJian.Tag.ToString().Split('#');
                                        System.IO.File.Copy(tpnr[i], Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Items[i].ToString());
                                    }
                                    // Main row, added after any extra or asset row. It stores the
                                    // entry ID, the glID link (zqid), the ywlx id (glid), the
                                    // related party (KeHuID), contact (LinkManID), task (TaskID),
                                    // flow item (jm_cbox_LCXM.Tag), note, bz (lhid), beizhuone
                                    // (accounttype) and beizhutwo (the attachment list).
                                    strlist.Add("insert into income(ID,glID,incomedate,account,typeID,incomemoney,expensemoney,jsfs,ywlx,wldw,linkman,handler,accounttypeID,taskID,lcjhxm,beizhu,bz,beizhuone,beizhutwo) values('" + jm_txt_ID.Text + "','" + zqid + "','" + jm_dtp_date.Text + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + jm_cbox_type.Tag + "','" + incomemoney + "','" + expensemoney + "','" + jsfs + "','" + glid + "','" + KeHuID + "','" + LinkManID + "','" + handler + "','" + AccounttypeID + "','" + TaskID + "','" + jm_cbox_LCXM.Tag + "','" + jm_txt_beizhu.Text.Replace("'", "''") + "','" + lhid + "','" + accounttype + "','" + lbtpnr.Replace("'", "''") + "')");
                                    // The balance update is the last statement. It writes yue,
                                    // which was computed from the balance loaded at the start of
                                    // this method.
                                    strlist.Add("update account set Vurrentbalance1='" + yue + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    //判断是否是注销页面
                                    if (ZhuXiao && SBZ)
                                    {
                                        // In this mode nothing is written here: the statement
                                        // list, the entry ID and the label "支出" or "收入" go to the
                                        // callback. When the callback is null, this branch does
                                        // nothing and the form stays as it is.
                                        if (ReturnSQLListValues != null)
                                        {
                                            // For a form opened with ShowDialog, setting
                                            // DialogResult also closes it.
                                            DialogResult = DialogResult.Yes;//注销状态码
                                            _isSaveData = true;
                                            if (accountType == "1")
                                            {
                                                ReturnSQLListValues(strlist, jm_txt_ID.Text, "支出");//传递SQL参数给主表单页使用
                                            }
                                            else
                                            {
                                                ReturnSQLListValues(strlist, jm_txt_ID.Text, "收入");//传递SQL参数给主表单页使用
                                            }
                                        }
                                    }
                                    else if (ince.IncomeAdd(strlist))
                                    {
                                        if (AssZhi && jm_cbox_type.Text == "资产")
                                        {
                                            // Stored after the insert succeeds, because this
                                            // UPDATE needs the assetsdengji row that the batch
                                            // just created.
                                            string fileName = "";
                                            if (AssPhotos != "")
                                            {
                                                fileName = AssPhotos;
                                            }
                                            else
                                            {
                                                // With no photo chosen, the stock assets.png from
                                                // the Image folder is used, so zczp is always filled
                                                // for a new asset.
                                                fileName = Application.StartupPath + "\\Image\\assets.png";
                                            }
                                            // The whole file is read into a byte array sized from
                                            // the stream length.
                                            FileStream fstream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                                            byte[] image11 = new byte[fstream.Length];
                                            fstream.Read(image11, 0, image11.Length);
                                            fstream.Close();
                                            ass = new dal.assets();
                                            Hashtable ht = new Hashtable();
                                            string xmlinm = "update assetsdengji set zczp=@zczp  where assetsID='" + AssID + "'";
                                            // The bytes travel as a binary @zczp parameter rather
                                            // than inside the SQL text.
                                            Mono.Data.Sqlite.SqliteParameter[] spam11 = { new Mono.Data.Sqlite.SqliteParameter("@zczp", DbType.Binary, image11.Length) };
                                            spam11[0].Value = image11;
                                            // ExTran takes a Hashtable that maps each SQL string
                                            // to its parameter array. Here it holds one entry.
                                            ht.Add(xmlinm, spam11);
                                            ass.ExTran(ht);
                                        }
                                        _isSaveData = true;
                                        gy.RiZhiGuanLi.RiZhi("增加收支");
                                        // SFCG is set to "成功" only on this successful-save path.
                                        SFCG = "成功";
                                        // Outside the callback mode, DialogResult is set to Yes
                                        // only when ZhuXiao is true.
                                        if (ZhuXiao)
                                        {
                                            DialogResult = DialogResult.Yes;//注销状态码
                                        }
                                        // Continuous entry: every field and piece of saved state
                                        // is cleared so the next save starts fresh. Otherwise the
                                        // form closes.
                                        if (jm_ckbox_LianXu.Checked == true)//是否继续录入
                                        {
                                            jm_rbtn_shouru.Checked = true;//选中类别项
                                            jm_ckbox_daishou.Checked = false;//不选中代收
                                            jm_ckbox_daizhi.Checked = false;//不选中代支
                                            // Writes today's date as "yyyy-MM-dd", the layout the
                                            // Substring(0, 4) year reads in this method expect.
                                            jm_dtp_date.Text = Convert.ToDateTime(DateTime.Now.ToString()).ToString("yyyy-MM-dd");//赋值日期值
                                            jm_cbox_type.Text = "";//显示类别
                                            // The category Tag is cleared along with its text.
                                            // Both the direction and typeID are read from this Tag
                                            // on the next save.
                                            jm_cbox_type.Tag = null;//赋类别值
                                            jm_otxt_money.Text = "0.00";//赋金额值
                                            jm_cbox_account.SelectedIndex = -1;//账户选择项
                                            jm_otxt_yue.Text = "0.00";//账户余额
                                            jm_cbox_jsfs.SelectedIndex = -1;//结算方式
                                            jm_cbox_handler.SelectedIndex = -1;//经办人
                                            jm_txt_WLDW.Text = "";//往来单位
                                            KeHuID = "";
                                            jm_txt_linkman.Text = "";//客户联系人
                                            LinkManID = "";
                                            jm_txt_task.Text = "";//任务
                                            TaskID = "";
                                            jm_cbox_LCXM.Text = "";//流程项目
                                            jm_cbox_LCXM.Tag = null;//流程赋值为空
                                            jm_txt_beizhu.Text = "";//备注赋值为空
                                            // The attachment list and its source paths are
                                            // cleared, so files already copied are not copied
                                            // again or listed on the next entry.
                                            jm_cbox_FuJian.Items.Clear();//已保存的附件不再复制
                                            jm_cbox_FuJian.Tag = null;
                                            jm_dtp_date.Focus();//加载焦点
                                            AssID = "";
                                            AssType = "";
                                            AssMC = "";
                                            AssLY = "";
                                            AssDate = "";
                                            AssSYZT = "";
                                            AssSL = "";
                                            AssMoney = "";
                                            AssPhotos = "";
                                            // With AssZhi false, the next save writes no asset row
                                            // and shows no asset warning.
                                            AssZhi = false;
                                            // AutoID runs only on the continuous-entry path, after
                                            // the form has been cleared.
                                            AutoID();
                                        }
                                        else
                                        {
                                            // Without continuous entry, the form closes after a
                                            // successful save.
                                            this.Close();
                                        }
                                    }
                                }
                            }
        }
        #endregion
    }
}
