/*
 * Saves edits to an existing income or expense record in the Frmincome form. IncomeUpdate checks
 * the inputs, refuses amounts that the affected account balances cannot cover, and raises budget
 * reminders. It then collects every insert, update and delete as SQL text in the list lis and
 * passes that list to ince.IncomeAdd in a single call at the end. The balance arithmetic treats
 * cunfangaccount and cunfangmoney as the record's account and amount before the edit, so both
 * fields must hold the loaded record's values before this method runs. SqlEscape doubles single
 * quotes in free text that is placed inside quoted SQL literals.
 */
using System;
using gy;
using dal;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace lc
{
    public partial class Frmincome : FormFather
    {
        /// <summary>
        /// Works in stages: field checks, the fixed-term account rule, balance checks, budget
        /// reminders, queueing SQL, and a final commit. Every early warning returns before anything
        /// is added to lis. The income and expense paths mirror each other. Income stores its
        /// amount in jinetwo and adds to the account; expense stores it in jine and subtracts. If
        /// the account is unchanged, only the difference from cunfangmoney is applied. If the
        /// account changed, the old account is reversed by the whole of cunfangmoney and the new
        /// account takes the whole new amount.
        /// </summary>
        private void IncomeUpdate()
        {
            // New helper objects are created on every call and kept in fields. All later lookups
            // and the final IncomeAdd go through these instances, except bud, which the budget
            // loop replaces for each header row.
            ince = new income();
            zdzb = new DataZDMX();
            ass = new assets();
            acc = new account();
            bud = new budget();
            // jine holds the expense amount and jinetwo the income amount. Which radio button is
            // checked decides which one is overwritten with the rounded input. The other stays
            // 0.00, so the saved record always has one zero money column.
            decimal jine = 0.00M;
            decimal jinetwo = 0.00M;
            // Stays empty unless the account was changed. In that case it becomes a
            // ",beizhuone=..." fragment appended to the final update, so an unchanged account
            // leaves beizhuone as stored.
            string bzvalue = "";
            // The checks run in order, and the first failure warns and returns. Convert.ToDecimal
            // throws a FormatException for amount text that is not a number. Text such as "0" or
            // "-5" passes the "0.00" string test and is caught by the <= 0 comparison instead.
            if (jm_dtp_date.Text == "")
            {
                MessageBox.Show("日期不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            else if (jm_cbox_type.Text == "")
            {
                MessageBox.Show("类别不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            else if (jm_cbox_account.Text == "")
            {
                MessageBox.Show("账户名称不允许为空!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            else if (jm_otxt_money.Text == "")
            {
                // An empty amount is reset to "0.00", so the field shows a number again after the
                // warning.
                MessageBox.Show("金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); jm_otxt_money.Text = "0.00"; return;
            }
            else if (jm_otxt_money.Text == "0.00")
            {
                MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            else if (Convert.ToDecimal(jm_otxt_money.Text) <= 0) { MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); jm_otxt_money.Text = "0.00"; return; }
            else if (jm_otxt_money.Text == "0.00")
            {
                MessageBox.Show("请输入金额!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            // acctype describes the account now selected. Later code reads its Rows[0], including
            // the type name column DataZDMX.name, the balance Vurrentbalance1, the overdraft limit
            // Overdraftlinit1 and the currency ID bizhongoneID.
            DataTable acctype = acc.AccountFill("*", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");//发生账户
            // acctype2 is read only where cunfangaccount differs from the selected account. It is
            // used there to check and reverse the old account's balance.
            DataTable acctype2 = acc.AccountFill("*", "where accountID='" + cunfangaccount + "'");//原账户

            #region 验证一下该账户是不是为定期账户 控制方式改定
            // Substring(0, 4) takes the first four characters of the date text as the year, so the
            // date text must start with a four-digit year. The rows returned are that year's
            // budget headers, used by the reminder loop.
            DataTable budget = bud.ChaXunBudget("*", "where budgetdate='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "'");
            // Asset register rows whose incomeid equals the edited record's ID. Only the expense
            // paths read this table.
            DataTable assets = ass.AssetsFill("*", "where incomeid='" + jm_txt_ID.Text + "'");

            // For the two account type names in this condition, only the four categories listed
            // here may be saved.
            if ((acctype.Rows[0]["DataZDMX.name"].ToString() == "银行卡定期" || acctype.Rows[0]["DataZDMX.name"].ToString() == "定期存折")
                && jm_cbox_type.Text != "余额调整支出" && jm_cbox_type.Text != "盘亏支出" && jm_cbox_type.Text != "余额调整收入" && jm_cbox_type.Text != "盘盈收入")
            {
                // No return follows, but the rest of the method sits in the else branch, so after
                // this warning nothing is checked or queued.
                MessageBox.Show("当前账户为定期账户，只能做“余额调整支出”、“余额调整收入”、“盘亏支出”、“盘盈收入”业务操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } 
            #endregion
            else
            {
                // Working values for this call. hejitwo receives budget totals, biaohaoID the glID
                // link read from the edited record, w2ID the linked companion row, tongbuxianmu an
                // optional ywlx fragment, jjfs the settlement method and HandID the handler. Each
                // stays empty when its step is skipped, and that empty value is what the final
                // update writes.
                string hejitwo = "";
                string biaohaoID = "";
                string w2ID = "";
                string tongbuxianmu = ""; string jjfs = "";//结算方式
                string HandID = "";
                // bz is the currency ID of the newly selected account. It is written into the main
                // record and into any companion debt or credit record created or updated below.
                string bz = acctype.Rows[0]["bizhongoneID"].ToString();
                #region 原始资金验证余额足够

                // Each check compares what the edit would take out of an account with what that
                // account can give. For ordinary accounts that is the balance; for credit cards it
                // is the overdraft limit plus the balance. No SQL is queued yet, so a failure here
                // only warns and returns.
                if (acctype.Rows.Count > 0)
                {
                    if (acctype.Rows[0]["DataZDMX.name"].ToString() != "信用卡")
                    {
                        // The account is unchanged, so only the difference between the old amount
                        // cunfangmoney and the new amount moves. Only that difference is checked.
                        if (cunfangaccount == jm_cbox_account.SelectedValue.ToString())
                        {
                            if (jm_rbtn_shouru.Checked)//如果本次为收入账户还在增加
                            {
                                // Example: old income 500 and new income 300 give heji 200, which
                                // must come back out of the account. A balance of 150 fails and
                                // 250 passes. Raising an income needs no check because the account
                                // only grows.
                                if (cunfangmoney > Convert.ToDecimal(jm_otxt_money.Text))//如果是原始资金
                                {
                                    decimal heji = decimal.Round(cunfangmoney - Convert.ToDecimal(jm_otxt_money.Text), 2);
                                    if (Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) < heji)
                                    {
                                        MessageBox.Show("当前没有足够的金额可取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                            }
                            else if (jm_rbtn_zhichu.Checked)
                            {
                                // For an expense, the account shrinks only when the new amount
                                // exceeds the old one. Example: old 300 and new 500 give heji 200,
                                // so the balance must be at least 200. Lowering the expense skips
                                // the check.
                                if (cunfangmoney < Convert.ToDecimal(jm_otxt_money.Text))
                                {
                                    decimal heji = decimal.Round(Convert.ToDecimal(jm_otxt_money.Text) - cunfangmoney, 2);
                                    if (Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) < heji)
                                    {
                                        MessageBox.Show("当前没有足够的金额可取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The account changed on an income. The old account must be able to
                            // give back the whole old amount cunfangmoney, because it is reduced
                            // by that amount below. The new account only receives money, so it is
                            // not checked.
                            if (jm_rbtn_shouru.Checked)
                            {
                                if (acctype2.Rows[0]["DataZDMX.name"].ToString() == "信用卡")//如果原账户为信用卡则判断不一样
                                {
                                    // A credit card may go negative down to its overdraft limit,
                                    // so the available amount is Overdraftlinit1 plus
                                    // Vurrentbalance1. Example: a limit of 5000 and a balance of
                                    // -4800 leave 200, so an old amount of 300 is refused. The
                                    // empty if-block is the passing case.
                                    if (Convert.ToDecimal(acctype2.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acctype2.Rows[0]["Vurrentbalance1"].ToString()) >= cunfangmoney)
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show("增加时账户余额不足够，无法修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else
                                {
                                    // For an ordinary original account, the balance alone must
                                    // cover cunfangmoney.
                                    if (Convert.ToDecimal(acctype2.Rows[0]["Vurrentbalance1"].ToString()) >= cunfangmoney)
                                    {
                                    }
                                    else
                                    {
                                        MessageBox.Show("增加时账户余额不足够，无法修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                            }
                            else if (jm_rbtn_zhichu.Checked)
                            {
                                // The account changed on an expense. The new account must pay the
                                // whole new amount from its balance. The old account gets
                                // cunfangmoney back, so it needs no check.
                                if (Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) >= Convert.ToDecimal(jm_otxt_money.Text)) { }
                                else
                                {
                                    MessageBox.Show("当前账户余额不足够，无法修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                        }


                    }
                    else if (acctype.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                    {
                        // The selected account is a credit card. The cases match the ordinary
                        // branch, but every test on the selected account counts its overdraft
                        // limit as available money.
                        if (jm_rbtn_shouru.Checked)
                        {
                            if (cunfangaccount == jm_cbox_account.SelectedValue.ToString())
                            {
                                if (cunfangmoney > Convert.ToDecimal(jm_otxt_money.Text))
                                {
                                    decimal heji = decimal.Round(cunfangmoney - Convert.ToDecimal(jm_otxt_money.Text), 2);
                                    // Example: a limit of 1000 and a balance of -900 leave 100
                                    // available. Lowering an income from 400 to 250 needs heji
                                    // 150, so the warning appears.
                                    if (Convert.ToDecimal(acctype.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) < heji)
                                    {
                                        MessageBox.Show("当前没有足够的金额可取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                            }
                            else
                            {
                                //如果原账户为信用卡则判断不一样
                                if (acctype2.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    // Same old-account test as in the ordinary branch. A credit
                                    // card counts its limit plus balance; any other account needs
                                    // its balance to cover cunfangmoney.
                                    if (Convert.ToDecimal(acctype2.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acctype2.Rows[0]["Vurrentbalance1"].ToString()) < cunfangmoney)
                                    {
                                        MessageBox.Show("增加时账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                                else if (Convert.ToDecimal(acctype2.Rows[0]["Vurrentbalance1"].ToString()) < cunfangmoney)
                                {
                                    MessageBox.Show("增加时账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                        }
                        else if (jm_rbtn_zhichu.Checked)
                        {
                            if (cunfangaccount == jm_cbox_account.SelectedValue.ToString())
                            {
                                // Raising an expense on the same card draws only the increase from
                                // limit plus balance. Lowering the expense needs no check.
                                if (Convert.ToDecimal(jm_otxt_money.Text) > cunfangmoney)
                                {
                                    decimal heji = Convert.ToDecimal(jm_otxt_money.Text) - cunfangmoney;
                                    if (Convert.ToDecimal(acctype.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) < heji)
                                    {
                                        MessageBox.Show("当前账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                    }
                                }
                            }
                            else
                            {
                                // The card is newly chosen for an expense, so limit plus balance
                                // must cover the whole new amount. The empty block is the passing
                                // case.
                                if (Convert.ToDecimal(acctype.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) >= Convert.ToDecimal(jm_otxt_money.Text)) { }
                                else
                                {
                                    MessageBox.Show("当前账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
                                }
                            }
                        }
                    }
                }
                else { MessageBox.Show("请先录入账户再修改!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
                #endregion
                // Budget reminders run whenever the record's year has budget headers. This loop
                // only builds totals and calls anyuetixing; it adds nothing to lis.
                if (budget.Rows.Count > 0)
                {
                    // DateTime.Month gives 1 to 12 without a leading zero. nowstr is therefore
                    // compared with strings such as "1" and "12", and each query pads the month
                    // back to two digits by hand.
                    DateTime now2 = Convert.ToDateTime(jm_dtp_date.Text);
                    string nowstr = now2.Month.ToString();
                    for (int i = 0; i < budget.Rows.Count; i++)
                    {
                        // bud is replaced for each header before that header's detail rows are
                        // queried.
                        bud = new budget();
                        // The LIKE prefix match returns the row whose budgetID equals the header's
                        // ID and every row whose ID starts with it.
                        DataTable budmxt = bud.ChaXunBudget("*", " where budgetID like '" + budget.Rows[i]["budgetID"].ToString() + "%'");
                        for (int j = 0; j < budmxt.Rows.Count; j++)
                        {
                            // IDs of four characters or fewer are skipped, as are rows whose
                            // Percentage is zero or less. A detail row therefore needs a longer ID
                            // and a positive Percentage to produce a reminder.
                            if (budmxt.Rows[j]["budgetID"].ToString().Length > 4 && Convert.ToDecimal(budmxt.Rows[j]["Percentage"].ToString()) > 0)
                            {
                                // budgettype chooses the period. A monthly row checks the record's
                                // month, a quarterly row the three months of its quarter, and a
                                // yearly row all twelve months.
                                if (budmxt.Rows[j]["budgettype"].ToString() == "按月")
                                {
                                    // Percentage is passed unchanged to anyuetixing, together with
                                    // the period total and the period's budget column.
                                    decimal Percentage = Convert.ToDecimal(budmxt.Rows[j]["Percentage"].ToString());
                                    // Exactly one of the twelve month blocks matches nowstr. The
                                    // blocks differ only in the yyyy-MM value they filter on and
                                    // the budget column they read; month 1 uses yiyuebudget.
                                    if (nowstr == "1")//按月的一月份
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            // IncomeQiuHe gets the column that matches the radio
                                            // button (expensemoney or incomemoney) and a filter.
                                            // The filter selects the selected type's Tag as typeID
                                            // and incomedate formatted to the record's year and
                                            // month. The text result is kept in hejitwo.
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01'");
                                        }
                                        // The total is computed before this test. Only a detail
                                        // row whose shouzhitype equals the selected type's Tag
                                        // passes it on; totals built for other rows are discarded.
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            // Arguments are the threshold Percentage, the total
                                            // text hejitwo, a label made from the month number and
                                            // the type text, and that month's budget amount as
                                            // text.
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["yiyuebudget"].ToString());
                                        }

                                    }
                                    // Month 2 block. The same pattern repeats up to month 12, each
                                    // month reading its own budget column.
                                    if (nowstr == "2")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-02'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-02'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["eryuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "3")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["sanyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "4")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["siyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "5")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-05'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-05'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["wuyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "6")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["liuyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "7")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["qiyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "8")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-08'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-08'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["bayuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "9")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["jiuyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "10")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["shiyuebudget"].ToString());
                                        }
                                    }
                                    if (nowstr == "11")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-11'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-11'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["shiyiyuebudget"].ToString());
                                        }
                                    }
                                    // Last monthly block. Month never falls outside 1 to 12, so
                                    // one block always runs for a monthly row.
                                    if (nowstr == "12")
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM')='" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按月," + nowstr + "月份" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["shieryuebudget"].ToString());
                                        }
                                    }
                                }
                                else if (budmxt.Rows[j]["budgettype"].ToString() == "按季")
                                {
                                    // Quarterly rows compare the whole quarter that contains the
                                    // record's month.
                                    decimal Percentage = Convert.ToDecimal(budmxt.Rows[j]["Percentage"].ToString());
                                    // Convert.ToInt32 turns nowstr back into a number for the
                                    // range test. Example: month 5 fails the 1 to 3 test and is
                                    // handled by the 4 to 6 block, which reads erjidubudget.
                                    if (Convert.ToInt32(nowstr) >= 1 && Convert.ToInt32(nowstr) <= 3)
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            // BETWEEN on the formatted yyyy-MM text is inclusive
                                            // and compares strings. Strings order correctly here
                                            // because the months are zero-padded, so "-01" to
                                            // "-03" covers the first three months of the year.
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-03'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按季,一季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["yijidubudget"].ToString());
                                        }
                                    }
                                    if (Convert.ToInt32(nowstr) >= 4 && Convert.ToInt32(nowstr) <= 6)
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-04' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-06'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按季,二季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["erjidubudget"].ToString());
                                        }
                                    }
                                    if (Convert.ToInt32(nowstr) >= 7 && Convert.ToInt32(nowstr) <= 9)
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-07' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-09'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按季,三季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["sanjidubudget"].ToString());
                                        }
                                    }
                                    // Fourth quarter, months 10 to 12, compared against
                                    // sijidubudget.
                                    if (Convert.ToInt32(nowstr) >= 10 && Convert.ToInt32(nowstr) <= 12)
                                    {
                                        if (jm_rbtn_zhichu.Checked)
                                        {
                                            hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                        }
                                        else
                                        {
                                            hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-10' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                        }
                                        if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                        {
                                            anyuetixing(Percentage, hejitwo, "个人预算按季,四季度" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["sijidubudget"].ToString());
                                        }
                                    }
                                }
                                else if (budmxt.Rows[j][3].ToString() == "按年")
                                {
                                    // Yearly rows are picked by the value in column ordinal 3, not
                                    // by the budgettype name used above. The total covers months
                                    // 01 to 12 of the record's year and is compared against
                                    // nianbudget.
                                    decimal Percentage = Convert.ToDecimal(budmxt.Rows[j]["Percentage"].ToString());
                                    if (jm_rbtn_zhichu.Checked)
                                    {
                                        hejitwo = ince.IncomeQiuHe("expensemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                    }
                                    else
                                    {
                                        hejitwo = ince.IncomeQiuHe("incomemoney", "where typeID='" + jm_cbox_type.Tag.ToString() + "' and format(incomedate,'yyyy-MM') between '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-01' and '" + jm_dtp_date.Text.Substring(0, 4).ToString() + "-12'");
                                    }
                                    if (budmxt.Rows[j]["shouzhitype"].ToString() == jm_cbox_type.Tag.ToString())
                                    {
                                        anyuetixing(Percentage, hejitwo, "个人预算按年,全年" + jm_cbox_type.Text.ToString(), budmxt.Rows[j]["nianbudget"].ToString());
                                    }
                                }
                            }
                        }
                    }
                }

                // The settlement method ID is read only when the combo shows text. Otherwise jjfs
                // stays empty and the final update writes an empty jsfs.
                if (jm_cbox_jsfs.Text != "")
                {
                    jjfs = jm_cbox_jsfs.SelectedValue.ToString();
                }

                if (jm_cbox_handler.Text != "")
                {
                    // The "更多…" entry is not a handler, so the selection falls back to index 0
                    // before its SelectedValue becomes HandID.
                    if (jm_cbox_handler.Text == "更多…")
                    {
                        jm_cbox_handler.SelectedIndex = 0;
                    }
                    HandID = jm_cbox_handler.SelectedValue.ToString();
                }
                // The account type is fetched into the AccounttypeID field for the final update.
                // The companion branches fetch the same value into their own jijianc.
                AccounttypeID = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                // Income path. SQL for the companion debt record is queued first, depending on
                // whether the account changed and whether the collect-on-behalf box is checked.
                // The balance updates follow.
                if (jm_rbtn_shouru.Checked)
                {
                    // decimal.Round uses banker's rounding by default, so 12.345 becomes 12.34 and
                    // 12.355 becomes 12.36.
                    jinetwo = decimal.Round(Convert.ToDecimal(jm_otxt_money.Text), 2);
                    // The account is unchanged. The branch splits on whether the new amount is at
                    // most the old one or above it, and each side moves the balance by the
                    // difference.
                    if (cunfangaccount == jm_cbox_account.SelectedValue.ToString())
                    {
                        #region 收入状态操作
                        // The amount is unchanged or lowered. Equal amounts give a difference of
                        // 0, which rewrites the balance with its current value.
                        if (cunfangmoney >= Convert.ToDecimal(jm_otxt_money.Text))
                        {
                            if (jm_ckbox_daishou.Checked)//是否代收2010-07-01修改
                            {
                                // glID on the edited record links it to a companion record. An
                                // empty result means no link exists yet.
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID == "")
                                {
                                    // A new companion is announced with a number from
                                    // IncomeBianHao for today's date, and is queued only if the
                                    // dialog returns OK. IncomeBianHao is called again for the
                                    // insert, so the number shown and the number stored come from
                                    // two separate calls.
                                    if (DialogResult.OK == MessageBox.Show("您选择了代收将会自动生成一条债务记录，编号为：" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "，债务类别为我向他人借款，发生账户为" + jm_cbox_account.Text + "，金额为" + jm_otxt_money.Text + "元", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information))
                                    {
                                        // bianhao is the link key. The companion row gets it as
                                        // glID here, and the final update writes the same value
                                        // into the edited record's glID.
                                        bianhao = ince.IncomeAutoID();
                                        string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'");
                                        string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                        string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                        // Dictionary lookups turn fixed names into IDs for the
                                        // debt category and the business type. They also turn the
                                        // account's currency ID into its mrz value, which is
                                        // stored in the companion's beizhuone.
                                        string guanlianbzhong = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + acctype.Rows[0]["bizhongoneID"].ToString() + "'");
                                        // The companion mirrors the edit: same date, account,
                                        // currency, jinetwo with jine 0.00, handler text as jkr,
                                        // remark and type. It also gets nlv "0.00", hkwb "0" and
                                        // yjhkrq equal to the record date.
                                        lis.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "','" + bianhao + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + jinetwo + "','" + jine + "','" + guanlianbz + "','" + SqlEscape(jm_cbox_handler.Text) + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + bz + "','0.00','" + HandID + "','" + jm_dtp_date.Text + "','0','" + SqlEscape(jm_txt_beizhu.Text) + "','" + jijianc + "','" + guanlianbzhong + "','" + jm_cbox_type.Tag + "')");
                                    }
                                }
                                else
                                {
                                    // A link already exists. The companion is the row that shares
                                    // glID and has the debt category in zqzwlb. It is updated in
                                    // place with the edited values, and bianhao keeps the existing
                                    // link.
                                    string w2Valueid = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                    string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                    string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    bianhao = biaohaoID;
                                    lis.Add("update income set incomedate='" + jm_dtp_date.Text + "',zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',ywlx='" + guanlianbz + "',jkr='" + SqlEscape(jm_cbox_handler.Text) + "',account='" + jm_cbox_account.SelectedValue.ToString() + "',bz='" + bz + "',nlv='0.00',handler='" + HandID + "',yjhkrq='" + jm_dtp_date.Text + "',hkwb='0',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',accounttypeID='" + jijianc + "' where ID='" + w2Valueid + "'");
                                }
                            }
                            else
                            {
                                // The box is unchecked, and a link may still exist. With no link,
                                // bianhao is not assigned here, so the final update writes
                                // whatever value the field already holds into glID.
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID != "")
                                {
                                    // Yes deletes the companion row and clears glID on every row
                                    // still carrying the link, including the edited record.
                                    // bianhao is emptied, so the final update also writes an empty
                                    // glID.
                                    if (DialogResult.Yes == MessageBox.Show("是否删除相关债务记录，选择“是”删除记录，选择“否”将会导致账户余额不正确！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        bianhao = "";
                                        w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                        lis.Add("delete * from income where ID='" + w2ID + "'");
                                        lis.Add("update income set glID='' where glID='" + biaohaoID + "'");
                                    }
                                    else
                                    {
                                        bianhao = "";
                                        // No keeps the companion. When exactly one other row
                                        // shares the link, that companion's glID is cleared. With
                                        // two or more other rows, the links are left as they are.
                                        DataTable income = ince.IncomeFill("*", "where ID<>'" + jm_txt_ID.Text + "' and glID='" + biaohaoID + "'");
                                        if (income.Rows.Count == 1)
                                        {
                                            w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                            lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                        }
                                    }
                                }
                            }
                            //现在修改账户
                            decimal heji = decimal.Round(cunfangmoney - Convert.ToDecimal(jm_otxt_money.Text), 2);
                            // The balance moves by the reduction only. Example: old income 500 and
                            // new income 300 give heji 200, so a balance of 250 becomes 50.
                            decimal heji2 = decimal.Round(Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) - heji, 2);
                            lis.Add("update account set Vurrentbalance1='" + heji2 + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                        }
                        #endregion
                        else
                        {
                            // The amount was raised. Companion handling is the same as above, then
                            // the balance grows by the increase.
                            if (jm_ckbox_daishou.Checked)//是否代收2010-07-01修改
                            {
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID == "")
                                {
                                    if (DialogResult.OK == MessageBox.Show("您选择了代收将会自动生成一条债务记录，编号为：" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "，债务类别为我向他人借款，发生账户为" + jm_cbox_account.Text + "，金额为" + jm_otxt_money.Text + "元", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information))
                                    {
                                        bianhao = ince.IncomeAutoID();
                                        string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'");
                                        string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                        string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                        string guanlianbzhong = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + acctype.Rows[0]["bizhongoneID"].ToString() + "'");
                                        lis.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "','" + bianhao + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + jinetwo + "','" + jine + "','" + guanlianbz + "','" + SqlEscape(jm_cbox_handler.Text) + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + bz + "','0.00','" + HandID + "','" + jm_dtp_date.Text + "','0','" + SqlEscape(jm_txt_beizhu.Text) + "','" + jijianc + "','" + guanlianbzhong + "','" + jm_cbox_type.Tag + "')");
                                    }
                                }
                                else
                                {
                                    string w2Valueid = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                    string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                    string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    bianhao = biaohaoID;
                                    lis.Add("update income set incomedate='" + jm_dtp_date.Text + "',zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',ywlx='" + guanlianbz + "',jkr='" + SqlEscape(jm_cbox_handler.Text) + "',account='" + jm_cbox_account.SelectedValue.ToString() + "',bz='" + bz + "',nlv='0.00',handler='" + HandID + "',yjhkrq='" + jm_dtp_date.Text + "',hkwb='0',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',accounttypeID='" + jijianc + "' where ID='" + w2Valueid + "'");
                                }
                            }
                            else
                            {
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID != "")
                                {
                                    if (DialogResult.Yes == MessageBox.Show("是否删除相关债务记录，选择“是”删除记录，选择“否”将会导致账户余额不正确！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        bianhao = "";
                                        w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                        lis.Add("delete * from income where ID='" + w2ID + "'");
                                        lis.Add("update income set glID='' where glID='" + biaohaoID + "'");
                                    }
                                    else
                                    {
                                        bianhao = "";
                                        DataTable income = ince.IncomeFill("*", "where ID<>'" + jm_txt_ID.Text + "' and glID='" + biaohaoID + "'");
                                        if (income.Rows.Count == 1)
                                        {
                                            w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                            lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                        }
                                    }
                                }
                            }
                            //现在修改账户
                            decimal heji = decimal.Round(Convert.ToDecimal(jm_otxt_money.Text) - cunfangmoney, 2);
                            // Example: old income 300 and new income 500 give heji 200, so a
                            // balance of 1000 becomes 1200.
                            decimal heji2 = decimal.Round(Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) + heji, 2);
                            lis.Add("update account set Vurrentbalance1='" + heji2 + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                        }
                    }
                    else//如果是原账户再操作原账户加，当前账户减
                    {
                        // The account changed. The new account's currency mrz goes into bzvalue so
                        // the final update rewrites beizhuone, and it is reused for any companion
                        // insert.
                        string guanlianbzhong = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + acctype.Rows[0]["bizhongoneID"].ToString() + "'");
                        bzvalue = ",beizhuone='" + guanlianbzhong + "'";
                        if (jm_ckbox_daishou.Checked)//是否代收2010-07-01修改
                        {
                            biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                            if (biaohaoID == "")
                            {
                                if (DialogResult.OK == MessageBox.Show("您选择了代收将会自动生成一条债务记录，编号为：" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "，债务类别为我向他人借款，发生账户为" + jm_cbox_account.Text + "，金额为" + jm_otxt_money.Text + "元", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information))
                                {
                                    bianhao = ince.IncomeAutoID();
                                    string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'");
                                    string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                    string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    lis.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "','" + bianhao + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + jinetwo + "','" + jine + "','" + guanlianbz + "','" + SqlEscape(jm_cbox_handler.Text) + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + bz + "','0.00','" + HandID + "','" + jm_dtp_date.Text + "','0','" + SqlEscape(jm_txt_beizhu.Text) + "','" + jijianc + "','" + guanlianbzhong + "','" + jm_cbox_type.Tag + "')");
                                }
                            }
                            else
                            {
                                string w2Valueid = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
                                string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                bianhao = biaohaoID;
                                lis.Add("update income set incomedate='" + jm_dtp_date.Text + "',zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',ywlx='" + guanlianbz + "',jkr='" + SqlEscape(jm_cbox_handler.Text) + "',account='" + jm_cbox_account.SelectedValue.ToString() + "',bz='" + bz + "',nlv='0.00',handler='" + HandID + "',yjhkrq='" + jm_dtp_date.Text + "',hkwb='0',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',accounttypeID='" + jijianc + "' where ID='" + w2Valueid + "'");
                            }
                        }
                        else
                        {
                            biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                            if (biaohaoID != "")
                            {
                                if (DialogResult.Yes == MessageBox.Show("是否删除相关债务记录，选择“是”删除记录，选择“否”将会导致账户余额不正确！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    bianhao = "";
                                    w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                    lis.Add("delete * from income where ID='" + w2ID + "'");
                                    lis.Add("update income set glID='' where glID='" + biaohaoID + "'");
                                }
                                else
                                {
                                    bianhao = "";
                                    DataTable income = ince.IncomeFill("*", "where ID<>'" + jm_txt_ID.Text + "' and glID='" + biaohaoID + "'");
                                    if (income.Rows.Count == 1)
                                    {
                                        w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='我向他人借款'") + "'");
                                        lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                    }
                                }
                            }
                        }

                        // The old account loses the whole old amount and the new account gains the
                        // whole new amount, each computed from the rows read at the start.
                        // Example: an old account at 1000 with cunfangmoney 300 becomes 700; a new
                        // account at 200 receiving 450 becomes 650.
                        decimal heji = decimal.Round(Convert.ToDecimal(acctype2.Rows[0]["Vurrentbalance1"].ToString()) - cunfangmoney, 2);
                        lis.Add("update account set Vurrentbalance1='" + heji + "' where accountID='" + acctype2.Rows[0]["accountID"].ToString() + "'");
                        decimal he2ji = decimal.Round(Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_money.Text), 2);
                        lis.Add("update account set Vurrentbalance1='" + he2ji + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                    }
                }//收入部分

                else//支出收入
                {
                    // Expense path. It mirrors the income path, using the credit category and the
                    // creditor business type, with jine carrying the amount and balances moving
                    // the other way.
                    jine = decimal.Round(Convert.ToDecimal(jm_otxt_money.Text), 2);
                    if (cunfangaccount == jm_cbox_account.SelectedValue.ToString())
                    {
                        #region 支出状态操作
                        if (cunfangmoney >= Convert.ToDecimal(jm_otxt_money.Text))
                        {
                            if (jm_ckbox_daizhi.Checked)//是否代支2010-07-01修改
                            {
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID == "")
                                {
                                    // The companion for a paid-on-behalf expense is a credit
                                    // record. Its category and business type IDs are looked up by
                                    // the names in the two lines that follow.
                                    if (DialogResult.OK == MessageBox.Show("您选择了代支将会自动生成一条债权记录，编号为：" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "，债务类别为他人向我借款，发生账户为" + jm_cbox_account.Text + "，金额为" + jm_otxt_money.Text + "元", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information))
                                    {
                                        bianhao = ince.IncomeAutoID();
                                        string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'");
                                        string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                        string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                        string guanlianbzhong = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + acctype.Rows[0]["bizhongoneID"].ToString() + "'");
                                        lis.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "','" + bianhao + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + jinetwo + "','" + jine + "','" + guanlianbz + "','" + SqlEscape(jm_cbox_handler.Text) + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + bz + "','0.00','" + HandID + "','" + jm_dtp_date.Text + "','0','" + SqlEscape(jm_txt_beizhu.Text) + "','" + jijianc + "','" + guanlianbzhong + "','" + jm_cbox_type.Tag + "')");
                                    }
                                }
                                else
                                {
                                    string w2Valueid = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                    string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                    string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    bianhao = biaohaoID;
                                    lis.Add("update income set incomedate='" + jm_dtp_date.Text + "',zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',ywlx='" + guanlianbz + "',jkr='" + SqlEscape(jm_cbox_handler.Text) + "',account='" + jm_cbox_account.SelectedValue.ToString() + "',bz='" + bz + "',nlv='0.00',handler='" + HandID + "',yjhkrq='" + jm_dtp_date.Text + "',hkwb='0',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',accounttypeID='" + jijianc + "' where ID='" + w2Valueid + "'");
                                }
                            }
                            else
                            {
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID != "")
                                {
                                    // Yes deletes the credit companion and queues a glID reset for
                                    // that same ID. The edited record's glID becomes empty through
                                    // the final update, because bianhao is emptied.
                                    if (DialogResult.Yes == MessageBox.Show("是否删除相关债权记录，选择“是”删除记录，选择“否”将会导致账户余额不正确！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        bianhao = "";
                                        w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                        lis.Add("delete * from income where ID='" + w2ID + "'");
                                        lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                    }
                                    else
                                    {
                                        bianhao = "";
                                        DataTable income = ince.IncomeFill("*", "where ID<>'" + jm_txt_ID.Text + "' and glID='" + biaohaoID + "'");
                                        if (income.Rows.Count == 1)
                                        {
                                            w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                            lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                        }
                                    }
                                }
                            }
                            //现在修改账户
                            decimal heji = decimal.Round(cunfangmoney - Convert.ToDecimal(jm_otxt_money.Text), 2);
                            // The expense was lowered, so the saving returns to the account.
                            // Example: old expense 500 and new expense 300 give heji 200, so a
                            // balance of 100 becomes 300.
                            decimal heji2 = decimal.Round(Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) + heji, 2);
                            lis.Add("update account set Vurrentbalance1='" + heji2 + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");

                            // When an asset register row points at this record and GuanLian is
                            // false, its assetsmoney is set to the amount text as typed, not to
                            // the rounded jine.
                            if (assets != null)
                            {
                                if (assets.Rows.Count > 0)
                                {
                                    if (GuanLian == false)
                                    {
                                        //如果是盘点另外一种操作，如果盘点时关联支出则修改这里
                                        lis.Add("update assetsdengji set assetsmoney='" + jm_otxt_money.Text + "' where assetsID='" + assets.Rows[0]["assetsID"].ToString() + "'");
                                    }
                                }
                            }
                        }
                        #endregion
                        else
                        {
                            if (jm_ckbox_daizhi.Checked)//是否代支2010-07-01修改
                            {
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID == "")
                                {
                                    if (DialogResult.OK == MessageBox.Show("您选择了代支将会自动生成一条债权记录，编号为：" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "，债务类别为他人向我借款，发生账户为" + jm_cbox_account.Text + "，金额为" + jm_otxt_money.Text + "元", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information))
                                    {
                                        bianhao = ince.IncomeAutoID();
                                        string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'");
                                        string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                        string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                        string guanlianbzhong = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + acctype.Rows[0]["bizhongoneID"].ToString() + "'");
                                        lis.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "','" + bianhao + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + jinetwo + "','" + jine + "','" + guanlianbz + "','" + SqlEscape(jm_cbox_handler.Text) + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + bz + "','0.00','" + HandID + "','" + jm_dtp_date.Text + "','0','" + SqlEscape(jm_txt_beizhu.Text) + "','" + jijianc + "','" + guanlianbzhong + "','" + jm_cbox_type.Tag + "')");
                                    }
                                }
                                else
                                {
                                    string w2Valueid = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                    string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                    string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    bianhao = biaohaoID;
                                    lis.Add("update income set incomedate='" + jm_dtp_date.Text + "',zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',ywlx='" + guanlianbz + "',jkr='" + SqlEscape(jm_cbox_handler.Text) + "',account='" + jm_cbox_account.SelectedValue.ToString() + "',bz='" + bz + "',nlv='0.00',handler='" + HandID + "',yjhkrq='" + jm_dtp_date.Text + "',hkwb='0',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',accounttypeID='" + jijianc + "' where ID='" + w2Valueid + "'");
                                }
                            }
                            else
                            {
                                biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                                if (biaohaoID != "")
                                {
                                    if (DialogResult.Yes == MessageBox.Show("是否删除相关债权记录，选择“是”删除记录，选择“否”将会导致账户余额不正确！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                    {
                                        bianhao = "";
                                        w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                        lis.Add("delete * from income where ID='" + w2ID + "'");
                                        lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                    }
                                    else
                                    {
                                        bianhao = "";
                                        DataTable income = ince.IncomeFill("*", "where ID<>'" + jm_txt_ID.Text + "' and glID='" + biaohaoID + "'");
                                        if (income.Rows.Count == 1)
                                        {
                                            w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                            lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                        }
                                    }
                                }
                            }
                            //现在修改账户
                            decimal heji = decimal.Round(Convert.ToDecimal(jm_otxt_money.Text) - cunfangmoney, 2);
                            // The expense was raised. Example: old 300 and new 500 give heji 200,
                            // so a balance of 1000 becomes 800.
                            decimal heji2 = decimal.Round(Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) - heji, 2);
                            lis.Add("update account set Vurrentbalance1='" + heji2 + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");

                            //假如本来就是新装的资产则修改金额
                            if (assets != null)
                            {
                                if (assets.Rows.Count > 0)
                                {
                                    if (GuanLian == false)
                                    {
                                        //如果是盘点另外一种操作，如果盘点时关联支出则修改这里
                                        lis.Add("update assetsdengji set assetsmoney='" + jm_otxt_money.Text + "' where assetsID='" + assets.Rows[0]["assetsID"].ToString() + "'");
                                    }
                                }
                            }
                        }

                    }
                    else//如果是原账户再操作原账户加，当前账户减
                    {
                        //2010-07-02增加
                        string guanlianbzhong = zdzb.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + acctype.Rows[0]["bizhongoneID"].ToString() + "'");
                        // The account changed on an expense. As in the income branch, beizhuone is
                        // rewritten from the new account's currency.
                        bzvalue = ",beizhuone='" + guanlianbzhong + "'";
                        if (jm_ckbox_daizhi.Checked)
                        {
                            biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                            if (biaohaoID == "")
                            {
                                if (DialogResult.OK == MessageBox.Show("您选择了代支将会自动生成一条债权记录，编号为：" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "，债务类别为他人向我借款，发生账户为" + jm_cbox_account.Text + "，金额为" + jm_otxt_money.Text + "元", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information))
                                {
                                    bianhao = ince.IncomeAutoID();
                                    string jiejianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'");
                                    string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                    string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                    
                                    lis.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,beizhuone,typeID) values('" + ince.IncomeBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd")) + "','" + bianhao + "','" + jm_dtp_date.Text + "','" + jiejianbz + "','" + jinetwo + "','" + jine + "','" + guanlianbz + "','" + SqlEscape(jm_cbox_handler.Text) + "','" + jm_cbox_account.SelectedValue.ToString() + "','" + bz + "','0.00','" + HandID + "','" + jm_dtp_date.Text + "','0','" + SqlEscape(jm_txt_beizhu.Text) + "','" + jijianc + "','" + guanlianbzhong + "','" + jm_cbox_type.Tag + "')");
                                }
                            }
                            else
                            {
                                string w2Valueid = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                string guanlianbz = zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
                                string jijianc = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");
                                bianhao = biaohaoID;
                                lis.Add("update income set incomedate='" + jm_dtp_date.Text + "',zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',ywlx='" + guanlianbz + "',jkr='" + SqlEscape(jm_cbox_handler.Text) + "',account='" + jm_cbox_account.SelectedValue.ToString() + "',bz='" + bz + "',nlv='0.00',handler='" + HandID + "',yjhkrq='" + jm_dtp_date.Text + "',hkwb='0',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',accounttypeID='" + jijianc + "' where ID='" + w2Valueid + "'");
                            }
                        }
                        else
                        {
                            biaohaoID = ince.selectsz("glID", "where ID='" + jm_txt_ID.Text + "'");
                            if (biaohaoID != "")
                            {
                                if (DialogResult.Yes == MessageBox.Show("是否删除相关债权记录，选择“是”删除记录，选择“否”将会导致账户余额不正确！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    bianhao = "";
                                    w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                    lis.Add("delete * from income where ID='" + w2ID + "'");
                                    lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                }
                                else
                                {
                                    bianhao = "";
                                    DataTable income = ince.IncomeFill("*", "where ID<>'" + jm_txt_ID.Text + "' and glID='" + biaohaoID + "'");
                                    if (income.Rows.Count == 1)
                                    {
                                        w2ID = ince.selectsz("ID", "where glID='" + biaohaoID + "' and zqzwlb='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='他人向我借款'") + "'");
                                        lis.Add("update income set glID='' where ID='" + w2ID + "'");
                                    }
                                }
                            }
                        }

                        // The old account gets the whole old expense back and the new account pays
                        // the whole new amount. Example: 100 plus cunfangmoney 300 becomes 400;
                        // 900 minus a new amount of 450 becomes 450.
                        decimal heji = decimal.Round(Convert.ToDecimal(acctype2.Rows[0]["Vurrentbalance1"].ToString()) + cunfangmoney, 2);
                        lis.Add("update account set Vurrentbalance1='" + heji + "' where accountID='" + acctype2.Rows[0]["accountID"].ToString() + "'");
                        decimal he2ji = decimal.Round(Convert.ToDecimal(acctype.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_money.Text), 2);
                        lis.Add("update account set Vurrentbalance1='" + he2ji + "' where accountID='" + jm_cbox_account.SelectedValue.ToString() + "'");

                        // When the expense moves to another account, the linked asset row also
                        // gets its ZCaccount switched to the new account, along with the new
                        // amount.
                        if (assets != null)
                        {
                            if (assets.Rows.Count > 0)
                            {
                                //上面要判断盘点是否关联了收支，如果未关联
                                if (GuanLian == false)
                                {
                                    //如果是盘点另外一种操作，如果盘点时关联支出则修改这里
                                    lis.Add("update assetsdengji set assetsmoney='" + jm_otxt_money.Text + "',ZCaccount='" + jm_cbox_account.SelectedValue.ToString() + "' where assetsID='" + assets.Rows[0]["assetsID"].ToString() + "'");
                                }
                            }
                        }
                    }


                }//支出收入
                // When GuanLian is true, the asset link is dropped instead. The record's ywlx is
                // set to the dictionary ID named "支出". Every asset row with this incomeid has
                // shifouxingou reset to "0" and its ZCaccount and incomeid cleared.
                if (GuanLian == true)
                {
                    tongbuxianmu = ",ywlx='" + zdzb.GetName("DataZDMX.mxID", "where DataZDMX.name='支出'") + "'";
                    lis.Add("update assetsdengji set shifouxingou='0',ZCaccount='',incomeid='' where incomeid='" + jm_txt_ID.Text + "'");
                }

                // Attachment names from the combo are joined with "#" into FPath, which is stored
                // in beizhutwo. Example: items a.jpg and b.png give "a.jpg#b.png"; an empty list
                // gives an empty string.
                string FPath = "";
                for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                {
                    if (i == 0)
                    {
                        FPath = jm_cbox_FuJian.Items[i].ToString();
                    }
                    else
                    {
                        FPath = FPath + "#" + jm_cbox_FuJian.Items[i].ToString();
                    }
                }
                //在这边添加附件操作
                //首先判断以前的数量是否相等
                if (jm_cbox_FuJian.Tag != null) 
                {
                    // Tag holds a "#"-separated list of source paths. Each non-empty path is
                    // copied into the Image folder under the application start path, taking its
                    // name from the end of FPath. Example: Tag "p1#p2" with three items gives
                    // index 1, so p1 is saved under the second name and p2 under the third.
                    string[] yfujiaa = jm_cbox_FuJian.Tag.ToString().Split('#');
                    string[] fujiaa = FPath.Split('#');
                    //判断个数
                    int index = fujiaa.Length - yfujiaa.Length;
                    for (int j = 0; j < yfujiaa.Length; j++)
                    {
                        if (yfujiaa[j] != "")
                        {
                            // File.Copy is called without overwrite, so it throws an IOException
                            // if a file with that name already exists in the Image folder. Every
                            // copy happens before IncomeAdd runs.
                            File.Copy(yfujiaa[j], Application.StartupPath + "\\Image\\" + fujiaa[index]);
                            index++;
                        }
                    }
                }
                // The main record's update is queued last, after any companion statements and
                // balance changes. It writes glID from bianhao, both amounts, the IDs held in
                // fields (KeHuID, LinkManID, TaskID, AccounttypeID), the project Tag, the escaped
                // remark and the attachment list. bzvalue and tongbuxianmu are appended when they
                // are not empty.
                lis.Add("update income set glID='" + bianhao + "',incomedate='" + jm_dtp_date.Text + "',account='" + jm_cbox_account.SelectedValue.ToString() +
                     "',typeID='" + jm_cbox_type.Tag + "',incomemoney='" + jinetwo + "',expensemoney='" + jine + "',jsfs='" + jjfs + "',wldw='" + KeHuID + "',linkman='" + LinkManID + "',handler='" + HandID +
                     "',accounttypeID='" + AccounttypeID + "',taskID='" + TaskID + "',lcjhxm='" + jm_cbox_LCXM.Tag + "',beizhu='" + SqlEscape(jm_txt_beizhu.Text) + "',bz='" + bz + "',beizhutwo='" + SqlEscape(FPath) + "'" + bzvalue + tongbuxianmu + " where ID='" + jm_txt_ID.Text + "'");

                // All queued statements go to IncomeAdd in one call. Only when it returns true is
                // the save flagged, logged with a fixed label and the form closed. On false the
                // form stays open with its input.
                if (ince.IncomeAdd(lis))
                {
                    _isSaveData = true;
                    RiZhiGuanLi.RiZhi("修改收支");
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so that text can sit inside a quoted SQL literal; null becomes an
        /// empty string. Example: it's becomes it''s.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
