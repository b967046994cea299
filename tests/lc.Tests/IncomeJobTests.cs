/*
 * Drives the income/expense window end to end: each test opens Frmincome through FrmMain's
 * Income_MenueClike, fills it through controls and private handlers reached by name, saves, then
 * checks the database with Scalar queries and the main window's jm_dgv_Income grid. The dialog
 * handler is registered with OnDialog before the call that opens the form, and Add wraps that
 * pattern for the add page. Most tests start from NewAccount, which creates one account and the
 * 101 category, so balances are traced from that opening amount. Fill, GouXuan and Pick call event
 * handlers directly where setting a control's value in code raises no user event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using gy;
using JMControls;
using Xunit;

namespace lc.Tests
{
    /// <summary>
    /// Income/expense jobs from the main window's 收支记录 page (Income_MenueClike → Frmincome).
    /// </summary>
    public class IncomeJobTests : JobBase
    {
        /// <summary>
        /// Used by every helper that calls main's menu handlers; xUnit builds a new instance per
        /// test, so each test gets its own FrmMain.
        /// </summary>
        private readonly FrmMain main;

        public IncomeJobTests()
        {
            main = new FrmMain();
        }

        [Fact]
        public void IncomeWithDaiShou_AndExpenseWithDaiZhi_CreateTheLinkedDebtAndClaim()
        {
            string acc = NewAccount("1,000.00");
            Add(f => { Fill(f, false, "代收", acc, "200"); Save(f); });
            Add(f => { Fill(f, true, null, acc, "50"); GouXuan(f, "jm_ckbox_daizhi"); Save(f); });

            // Income 200 with 代收 and expense 50 with 代支 on a 1,000.00 account: 1000 + 200 - 50 =
            // 1150.
            Assert.Equal("1150", Scalar("select Vurrentbalance1 from account"));
            string zhaiWu = Scalar("select mxID from DataZDMX where name='债务'");
            string zhaiQuan = Scalar("select mxID from DataZDMX where name='债权'");
            // Each generated record carries the 债务 or 债权 ywlx and shares glID with the record it
            // came from, which is found by typeID 211 or 116 and a different ywlx.
            Assert.Equal("200", Scalar("select incomemoney from income where ywlx='" + zhaiWu + "' and glID=(select glID from income where typeID='211' and ywlx<>'" + zhaiWu + "')"));
            Assert.Equal("50", Scalar("select expensemoney from income where ywlx='" + zhaiQuan + "' and glID=(select glID from income where typeID='116' and ywlx<>'" + zhaiQuan + "')"));
            // Four grid rows: the two entered records plus the debt and the claim generated from
            // them.
            Assert.Equal(4, Get<DataGridView>(main, "jm_dgv_Income").Rows.Count);
        }

        [Fact]
        public void BudgetWarning_ShowsOnlyWhenSpentPlusAmountPassesThePercentOfTheBudget()
        {
            string acc = NewAccount("2,000.00");
            // A monthly budget of 1000 with an 80% warning puts the threshold at 800.
            CanYinBudget(1000, 80);
            Add(f => { Fill(f, true, "餐饮", acc, "100"); Save(f); });
            // 100 spent stays under 800, so no message.
            Assert.Empty(Messages);
            Add(f => { Fill(f, true, "餐饮", acc, "750"); Save(f); });
            // 100 already spent plus the new 750 gives 850, past 800, so exactly one warning; the
            // record is still saved, leaving 2000 - 100 - 750 = 1150.
            Assert.Single(Messages);
            Assert.Contains("餐饮的实际金额已超过预算金额的80%", Messages[0]);
            Assert.Equal("1150", Scalar("select Vurrentbalance1 from account"));
        }

        [Fact]
        public void ContinuousEntry_PartnerContactTaskAddedAndPicked_LinkOnlyTheFirstRecord()
        {
            string acc = NewAccount("1,000.00");
            Add(f =>
            {
                Fill(f, true, "餐饮", acc, "100");
                // Each Pick adds a new partner, contact or task through the extraction dialog and
                // selects it; the assertion below expects all three to be 0001.
                Pick(f, "jm_btn_TQWLDW", add => Get<TextBox>(add, "txt_kehuName").Text = "东方公司");
                Pick(f, "jm_btn_TQlinkman", add => { Get<TextBox>(add, "txt_linkmanName").Text = "王"; Get<TextBox>(add, "txt_ming").Text = "五"; });
                Pick(f, "jm_btn_TQtask", add => Get<TextBox>(add, "txt_taskName").Text = "聚餐");
                Assert.Equal("王五", Get<Control>(f, "jm_txt_linkman").Text);
                // With 连续 ticked the save keeps the form open for the next entry, which the next
                // assertion checks.
                Get<CheckBox>(f, "jm_ckbox_LianXu").Checked = true;
                Save(f);
                Assert.True(f.Visible);
                // Unticked before the second record, which the assertions show carries none of the
                // picked links.
                Get<CheckBox>(f, "jm_ckbox_LianXu").Checked = false;
                Fill(f, true, "餐饮", acc, "30");
                Save(f);
            });

            Assert.Equal("0001|0001|0001", Scalar("select wldw||'|'||linkman||'|'||taskID from income where expensemoney=100"));
            Assert.Equal("||", Scalar("select wldw||'|'||linkman||'|'||taskID from income where expensemoney=30"));
            // 1000 - 100 - 30 = 870.
            Assert.Equal("870", Scalar("select Vurrentbalance1 from account"));
        }

        [Fact]
        public void AssetPurchase_OnAFreshDatabase_StopsAtTheVipGate()
        {
            string acc = NewAccount("1,000.00");
            List<string> opened = new List<string>();
            Add(f =>
            {
                // Records every dialog opened once the 资产 category is chosen.
                OnDialog(d => opened.Add(d.GetType().FullName));
                Fill(f, true, "资产", acc, "100");
            });
            // The list holds only Frm_viptishi, so no asset form follows it.
            Assert.Equal(new[] { "gy.Frm_viptishi" }, opened);
            // Nothing reached assetsdengji.
            Assert.Equal("0", Scalar("select count(*) from assetsdengji"));
        }

        [Fact]
        public void EditExpense_ToDaiZhiWithANewAmount_MovesTheBalanceKeepsTaskAndProjectAndPromptsDaiZhi()
        {
            string acc = NewAccount("1,000.00");
            // Task 0007 and project 0003 are seeded so their IDs can be checked after the edit.
            dal.DbHelper.Execute("insert into task(taskID,taskName) values('0007','聚餐')");
            dal.DbHelper.Execute("insert into licai(licaiID,licainame) values('0003','装修')");
            Add(f =>
            {
                Fill(f, true, "餐饮", acc, "100");
                // Sets the task through tq_ClickGD with name 聚餐 and ID 0007, without opening the
                // extraction dialog.
                Call(f, "tq_ClickGD", "jm_btn_TQtask", "聚餐", "0007");
                JMTreeComboBox lcxm = Get<JMTreeComboBox>(f, "jm_cbox_LCXM");
                // Selects the first project node, expected to be 0003 in the query below.
                Call(lcxm, "XuanZhong", lcxm.Nodes[0]);
                Save(f);
            });

            Answer = DialogResult.OK;
            DataGridView grid = Get<DataGridView>(main, "jm_dgv_Income");
            // The edit acts on the selected grid row, the only record.
            grid.Rows[0].Selected = true;
            OnDialog(f =>
            {
                Get<Control>(f, "jm_otxt_money").Text = "150";
                GouXuan(f, "jm_ckbox_daizhi");
                Save(f);
            });
            Call(main, "Income_MenueClike", ClikeType.clike_Edit, "", "", "");

            // 1000 - 100 at entry gives 900; editing the amount to 150 moves it to 850.
            Assert.Equal("850", Scalar("select Vurrentbalance1 from account"));
            // Task and project survive the edit while typeID becomes 116, the same typeID the 代支
            // record has in the first test.
            Assert.Equal("150|0007|0003|116", Scalar("select expensemoney||'|'||taskID||'|'||lcjhxm||'|'||typeID from income where taskID<>''"));
            Assert.StartsWith("您选择了代支将会自动生成一条债权记录", Assert.Single(Messages));
            // Exactly one claim record is generated by the edit.
            Assert.Equal("1", Scalar("select count(*) from income where ywlx=(select mxID from DataZDMX where name='债权')"));
        }

        [Fact]
        public void SettlementMethod_AddedFromTheDropDown_IsInTheDictionaryAndSelected()
        {
            Add(f =>
            {
                JMComboBoxAdd jsfs = Get<JMComboBoxAdd>(f, "jm_cbox_jsfs");
                Get<TextBox>(jsfs, "txt_xinZeng").Text = "网银转账";
                Call(jsfs, "TianJia");
                Assert.Equal("网银转账", jsfs.Text);
                // SelectedValue must equal the new mxID under the 结算方式 dictionary, showing that
                // TianJia both inserted and selected it.
                Assert.Equal(Scalar("select mxID from DataZDMX where name='网银转账' and zdID=(select zdID from DataZD where zdname='结算方式')"), jsfs.SelectedValue);
                //重名不新增，输入留着
                Get<TextBox>(jsfs, "txt_xinZeng").Text = "网银转账";
                Call(jsfs, "TianJia");
                Assert.Equal("网银转账", Get<TextBox>(jsfs, "txt_xinZeng").Text);
                // Still one row after the duplicate attempt.
                Assert.Equal("1", Scalar("select count(*) from DataZDMX where name='网银转账'"));
            });
        }

        [Fact]
        public void AmountCalculator_StopsAtTheVipGate()
        {
            Add(f =>
            {
                JMTextNumCalc je = Get<JMTextNumCalc>(f, "jm_otxt_money");
                // Opening the calculator is expected to show Frm_viptishi instead.
                OnDialog(d => Assert.IsType<Frm_viptishi>(d));
                Call(je, "DaKaiJiSuanQi");
                // The jiSuanQi field stays null, so no calculator form was created.
                Assert.Null(Get<Form>(je, "jiSuanQi"));
            });
        }

        [Fact]
        public void HandlerMore_OpensTheFamilyMembers_AndTheAddedMemberIsListed()
        {
            Add(f =>
            {
                ComboBox handler = Get<ComboBox>(f, "jm_cbox_handler");
                // Selecting value 9999 and then calling the drop-down-closed handler directly,
                // since a selection made in code does not raise it, leads to the dialog handled on
                // the next line.
                handler.SelectedValue = "9999";
                // The dialog handler enters a member name and confirms it.
                OnDialog(m => { Get<TextBox>(m, "txt_zsname").Text = "李四"; Call(m, "btn_OK_Click", null, EventArgs.Empty); });
                Call(f, "jm_cbox_handler_DropDownClosed", handler, EventArgs.Empty);
                // Selecting 0002 shows the new member's name, so the list was reloaded with it.
                handler.SelectedValue = "0002";
                Assert.Equal("李四", handler.Text);
            });
        }

        [Fact]
        public void DeleteDaiZhiFromTheRecordsPopup_RemovesItsClaimToo_AndRestoresTheBalanceOnce()
        {
            string acc = NewAccount("1,000.00");
            // One 代支 expense of 100 creates the record and its claim.
            Add(f => { Fill(f, true, null, acc, "100"); GouXuan(f, "jm_ckbox_daizhi"); Save(f); });
            Get<DataGridView>(main, "jm_dgv_Income").Rows[0].Selected = true;
            // The delete confirmation must be a Frm_TiShi; its OK handler confirms it.
            OnDialog(f => { Assert.IsType<Frm_TiShi>(f); Call(f, "jm_btn_OK_Click", null, EventArgs.Empty); });
            Call(main, "Income_MenueClike", ClikeType.clike_Delete, "", "", "");

            Assert.Equal("0", Scalar("select count(*) from income"));
            // 900 after the expense and 1000 after the delete: the 100 came back once, not once
            // per deleted row.
            Assert.Equal("1000", Scalar("select Vurrentbalance1 from account"));
            Assert.Empty(Get<DataGridView>(main, "jm_dgv_Income").Rows);
        }

        [Fact]
        public void Save_WithoutAccountOrWithAnEmptyOrZeroAmount_IsRefused()
        {
            string acc = NewAccount("1,000.00");
            Add(f =>
            {
                // Amount set but no account: the first refusal.
                Fill(f, true, "餐饮", null, "100");
                Save(f);
                // Account chosen but empty amount: the second refusal.
                Fill(f, true, "餐饮", acc, "");
                Save(f);
                // Saving again without changes gives a third, different message.
                Save(f);
            });
            // Only the first three messages are checked, in order.
            Assert.Equal(new[] { "账户名称不允许为空!", "金额不允许为空！", "请输入金额！" }, Messages.GetRange(0, 3));
            Assert.Equal("0", Scalar("select count(*) from income"));
        }

        [Fact]
        public void ContinuousEntry_ClearsThePickedAccount_SoTheNextSaveWithoutOneIsRefused()
        {
            NewAccount("1,000.00");
            // Copies the first account's fields into a second account, 0002, named 银行卡 with 500.
            dal.DbHelper.Execute("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1) select '0002',accounttype,'银行卡',kaihudate,chiyourenID,bizhongoneID,500,500 from account");
            Add(f =>
            {
                Fill(f, true, "餐饮", "0002", "100");
                Get<CheckBox>(f, "jm_ckbox_LianXu").Checked = true;
                Save(f);
                // After the 连续 save the account combo is cleared.
                Assert.Equal("", Get<ComboBox>(f, "jm_cbox_account").Text);
                // A null account leaves the cleared combo unpicked, so this save is refused.
                Fill(f, true, "餐饮", null, "30");
                Save(f);
            });
            Assert.Equal("账户名称不允许为空!", Assert.Single(Messages));
            // group_concat over all records yields only 0002, so the second record was not saved.
            Assert.Equal("0002", Scalar("select group_concat(account) from income"));
        }

        [Fact]
        public void AssetForm_RefusedForAnEmptyCategoryOrAmount_StaysOpen()
        {
            // Registered before ShowDialog below, which opens the asset form modally.
            OnDialog(f =>
            {
                // Saving the empty form is refused and the form stays shown.
                Call(f, "jm_btn_Save_Click", null, EventArgs.Empty);
                Assert.True(f.Visible);
                //取消时选“是”生成记录，检查不过也不关闭
                Call(f, "jm_btn_Cancel_Click", null, EventArgs.Empty);
                Assert.True(f.Visible);
                // Everything but the amount is filled, so the last refusal is for the amount.
                Get<JMComboBoxAdd>(f, "jm_cbox_assetstype").Text = "车辆";
                Get<Control>(f, "jm_txt_assetsname").Text = "自行车";
                Get<JMComboBoxAdd>(f, "jm_cbox_laiyuan").Text = "购买";
                Get<JMComboBoxAdd>(f, "jm_cbox_syzt").Text = "在用";
                Get<Control>(f, "jm_otxt_shuliang").Text = "1";
                Get<Control>(f, "jm_otxt_assetsmoney").Text = "";
                Call(f, "jm_btn_Save_Click", null, EventArgs.Empty);
                Assert.True(f.Visible);
            });
            new FrmIncomeAssets().ShowDialog();
            // In order: the empty save, the cancel prompt, that prompt's failing category check,
            // then the amount.
            Assert.Equal(new[] { "资产类别不能为空！", "是否生成资产记录！", "资产类别不能为空！", "请录入金额！" }, Messages);
        }

        [Fact]
        public void RecordsOfAnAccountUnderHighControl_AreNotListed()
        {
            string acc = NewAccount("1,000.00");
            dal.DbHelper.Execute("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1) select '0002',accounttype,'私房钱',kaihudate,chiyourenID,bizhongoneID,500,500 from account");
            Add(f => { Fill(f, true, "餐饮", acc, "100"); Save(f); });
            Add(f => { Fill(f, true, "餐饮", "0002", "30"); Save(f); });
            // kongzhi '2' is set on account 0002 after both records exist; IncomeFill then reloads
            // the grid.
            dal.DbHelper.Execute("update account set kongzhi='2' where accountID='0002'");
            Call(main, "IncomeFill");
            DataGridView grid = Get<DataGridView>(main, "jm_dgv_Income");
            // Only the 钱包 record remains, and Column4 holds its account name.
            Assert.Equal("钱包", Assert.Single(grid.Rows.Cast<DataGridViewRow>()).Cells["Column4"].Value);
        }

        [Fact]
        public void Print_DrawsTheHeaderAndEveryRowOfTheRecords()
        {
            string acc = NewAccount("1,000.00");
            Add(f => { Fill(f, true, "餐饮", acc, "100"); Save(f); });
            Add(f => { Fill(f, true, "餐饮", acc, "30"); Save(f); });
            OnDialog(f =>
            {
                //由文档自己的打印事件画在位图上，数表格左边线内侧的横线：表头上下两条，每行再一条
                PrintDocument pd = Assert.IsType<PrintPreviewDialog>(f).Document;
                // The margin bounds start at 50, so x 51 lies just inside the table's left line on
                // this 800×600 page.
                using (Bitmap bmp = new Bitmap(800, 600))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    // OnBeginPrint runs before OnPrintPage, in the order a print job calls them.
                    Call(pd, "OnBeginPrint", new PrintEventArgs());
                    Call(pd, "OnPrintPage", new PrintPageEventArgs(g, new Rectangle(50, 50, 700, 500), new Rectangle(0, 0, 800, 600), null));
                    int xian = 0;
                    for (int y = 1; y < 600; y++)
                    {
                        // A line is counted at each light-to-dark change, so a line several pixels
                        // thick counts once; starting y at 1 keeps y - 1 in range.
                        if (bmp.GetPixel(51, y).R < 128 && bmp.GetPixel(51, y - 1).R >= 128)
                            xian++;
                    }
                    // Two records: 2 header lines + 2 row lines = 4.
                    Assert.Equal(4, xian);
                }
            });
            // The print menu item opens the preview handled above.
            Call(main, "Income_MenueClike", ClikeType.clike_Print, "", "", "");
        }

        //新增账户（账户页菜单 → FrmCashAdd）和支出类别“餐饮”，返回账户编号
        private string NewAccount(string money)
        {
            OnDialog(f =>
            {
                Get<Control>(f, "jm_txt_AccountName").Text = "钱包";
                Get<Control>(f, "jm_otxt_money").Text = money;
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            // toopAdd on the account menu opens the form handled above.
            Call(main, "Account_MenueClike", ClikeType.toopAdd, "", "", "");
            // Category 101 餐饮 is the one that Fill and CanYinBudget use.
            dal.DbHelper.Execute("insert into shouzhitype(typeID,typeName) values('101','餐饮')");
            // Reads the first account row; callers that add account 0002 do so after this returns.
            return Scalar("select accountID from account");
        }

        //收支记录页菜单“增加” → Frmincome("IncomeADD")
        private void Add(Action<Form> step)
        {
            // Fails the test if the add menu opens anything other than Frmincome, then runs the
            // step on it.
            OnDialog(f => { Assert.IsType<Frmincome>(f); step(f); });
            Call(main, "Income_MenueClike", ClikeType.clike_Add, "", "", "");
        }

        //收支、类别、账户（null 为不选）、金额，如同下拉选择
        private static void Fill(Form f, bool zhiChu, string type, string account, string money)
        {
            (zhiChu ? Get<RadioButton>(f, "jm_rbtn_zhichu") : Get<RadioButton>(f, "jm_rbtn_shouru")).Checked = true;
            // A null type keeps whatever category the form already has.
            if (type != null)
            {
                JMTreeComboBox t = Get<JMTreeComboBox>(f, "jm_cbox_type");
                // Find returns the first node with that text in depth-first order.
                Call(t, "XuanZhong", Find(t.Nodes, type));
            }
            ComboBox acc = Get<ComboBox>(f, "jm_cbox_account");
            if (account != null)
            {
                acc.SelectedValue = account;
                // Setting SelectedValue raises no DropDownClosed, so the handler is called to
                // apply the choice as a user's pick would.
                Call(f, "jm_cbox_account_DropDownClosed", acc, EventArgs.Empty);
            }
            // Set as typed, so an empty string tests the empty-amount check.
            Get<Control>(f, "jm_otxt_money").Text = money;
        }

        /// <summary>
        /// Searches depth first, checking each node before its children, and returns null when no
        /// node has the text.
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                TreeNode r = n.Text == text ? n : Find(n.Nodes, text);
                if (r != null)
                    return r;
            }
            return null;
        }

        //勾选代收/代支
        private static void GouXuan(Form f, string box)
        {
            // Checked is set first so the Click handler sees the ticked state; setting Checked in
            // code does not raise Click.
            Get<CheckBox>(f, box).Checked = true;
            Call(f, box + "_Click", null, EventArgs.Empty);
        }

        private static void Save(Form f)
        {
            Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
        }

        //提取按钮 → FrmTQ → 新增（模块窗体）→ 选中新增的行
        private void Pick(Form f, string button, Action<Form> fillAdd)
        {
            // Nested: the FrmTQ handler registers the handler for the add form before clicking its
            // add button.
            OnDialog(tq =>
            {
                OnDialog(add => { fillAdd(add); Call(add, "btn_OK_Click", null, EventArgs.Empty); });
                Call(tq, "jm_btn_Add_Click", null, EventArgs.Empty);
                DataGridView g = Get<DataGridView>(tq, "jm_dgv");
                // Row 0 is taken as the newly added item, then XuanDing confirms the choice.
                g.Rows[0].Selected = true;
                Call(tq, "XuanDing");
            });
            // One handler, jm_btn_TQtask_Click, serves all three extraction buttons; the button
            // passed as sender decides which module opens.
            Call(f, "jm_btn_TQtask_Click", Get<Button>(f, button), EventArgs.Empty);
        }

        //本年每月“餐饮”预算：金额 budget，提醒百分比 percent
        private static void CanYinBudget(int budget, int percent)
        {
            // Parent row 0001 holds the current year.
            dal.DbHelper.Execute("insert into budget(budgetID,budgetdate) values('0001','" + DateTime.Now.Year + "')");
            string[] yue = { "yiyue", "eryue", "sanyue", "siyue", "wuyue", "liuyue", "qiyue", "bayue", "jiuyue", "shiyue", "shiyiyue", "shieryue" };
            // Join builds the columns yiyuebudget,…,shieryuebudget and ConvertAll appends the
            // amount twelve times; for 1000 and 80 the values are
            // ('000101','101','按月',80,1000,…,1000).
            dal.DbHelper.Execute("insert into budget(budgetID,shouzhitype,budgettype,Percentage," + string.Join("budget,", yue) + "budget) values('000101','101','按月'," + percent + string.Concat(Array.ConvertAll(yue, y => "," + budget)) + ")");
        }
    }
}
