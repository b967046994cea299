/*
 * Drives the account page of FrmMain and the forms it opens. Each test seeds the database directly
 * with ZhangHu and JiLu, then queues a handler for each dialog with OnDialog before the action
 * that opens it. It fires the action through Menu or a grid click, then checks the grid and the
 * tables. Handlers are taken in the order the dialogs open, so the handler for a dialog opened
 * from inside another is queued inside the outer handler, before the click that opens it. The
 * forms behind the paid gate are built directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using gy;
using JMControls;
using Mono.Data.Sqlite;
using Xunit;

namespace lc.Tests
{
    /// <summary>
    /// The account page's jobs beyond the plain add: edit, copy, bank card details, delete,
    /// history, the paid gates, and what 账户管理 and 自定义账户 open after the gate (guard and
    /// password, balance adjustment, close-out and reopen, custom account types), lost attachments,
    /// Ctrl+S and F1.
    /// </summary>
    public class AccountManageJobTests : JobBase
    {
        /// <summary>
        /// There is one main window per test. Menu, Select and Row all work on its jm_dgv_Account
        /// grid.
        /// </summary>
        private readonly FrmMain main;

        public AccountManageJobTests()
        {
            main = new FrmMain();
        }

        #region 账户页

        [Fact]
        public void CopiedAccount_WithBankCardDetails_SavesTheCardWithTheAccount()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            Select("0001");
            // The first handler takes the copy form. Clicking 高级 there opens the bank card form,
            // which the second handler fills, so the card is saved along with the new account.
            OnDialog(f =>
            {
                Get<Control>(f, "jm_txt_AccountName").Text = "工资卡";
                Get<Control>(f, "jm_otxt_money").Text = "800.00";
                Call(f, "jm_btn_GaoJi_Click", null, EventArgs.Empty);
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            OnDialog(b =>
            {
                Assert.IsType<BankDetailForm>(b);
                Get<Control>(b, "jm_txt_khname").Text = "张三";
                Get<Control>(b, "jm_txt_khpassword").Text = "123456";
                Get<JMComboBoxAdd>(b, "jm_combox_khjb").Text = "金卡";
                Call(b, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            Menu(ClikeType.toopCopy, "");
            string id = Scalar("select accountID from account where accountname='工资卡'");
            // The card row is keyed by the new account's ID, which is found by the account's name.
            Assert.Equal("张三", Scalar("select bankaccountName from bankaccount where accountID='" + id + "'"));
            // Only one bankaccount row exists, so no where clause is needed. The password is
            // stored encrypted and must decrypt to what was typed. khjb holds a code rather than
            // the text 金卡.
            Assert.Equal("123456", new Encryptor().jiemi(Scalar("select bankaccountPwd from bankaccount")));
            Assert.Equal("0091", Scalar("select khjb from bankaccount"));
        }

        [Fact]
        public void EditAccount_KeepsEditsWhenTheFormIsClicked_AndSavesThem()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            Select("0001");
            // An empty amount is refused with exactly one message and the form stays open, so the
            // same handler corrects it and goes on.
            OnDialog(f =>
            {
                Get<Control>(f, "jm_txt_AccountName").Text = "零钱包";
                Get<Control>(f, "jm_otxt_money").Text = "";
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
                Assert.Equal("请输入余额！", Assert.Single(Messages));
                Get<Control>(f, "jm_otxt_money").Text = "650.00";
                //点一下窗体不再重新载入（新编号、丢掉修改）
                Call(f, "OnClick", EventArgs.Empty);
                Assert.Equal("零钱包", Get<Control>(f, "jm_txt_AccountName").Text);
                Assert.Equal("0001", Get<Control>(f, "jm_txt_AccountID").Text);
                //修改时的高级设置是 xtfw 的银行卡窗体
                OnDialog(bank => Assert.Equal("xtfw.Frm_BankAcc", bank.GetType().FullName));
                Call(f, "jm_btn_GaoJi_Click", null, EventArgs.Empty);
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            // toopUpdate edits the selected row. The grid must then show the new name and 650 in
            // the current culture's N2 format.
            Menu(ClikeType.toopUpdate, "");
            DataGridViewRow r = Row("0001");
            Assert.Equal("零钱包", r.Cells["Column3"].Value);
            Assert.Equal(650m.ToString("N2"), r.Cells["Column6"].Value);
        }

        [Fact]
        public void EditAccount_WithRecords_LocksTheAmount()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            JiLu("202401010001", "0001", "0001", 100m, 0m);
            // The balance is set by hand to what the record would leave, 500 + 100 = 600. The test
            // can then see that saving an edit keeps it rather than resetting it.
            dal.DbHelper.Execute("update account set Vurrentbalance1=600 where accountID='0001'");
            Select("0001");
            OnDialog(f =>
            {
                // With a record on the account, amount and currency are locked, so only the name
                // is changed.
                Assert.False(Get<Control>(f, "jm_otxt_money").Enabled);
                Assert.False(Get<Control>(f, "jm_cbox_bizhong").Enabled);
                Get<Control>(f, "jm_txt_AccountName").Text = "零钱包";
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            Menu(ClikeType.toopUpdate, "");
            Assert.Equal("零钱包", Row("0001").Cells["Column3"].Value);
            Assert.Equal("600", Scalar("select Vurrentbalance1 from account where accountID='0001'"));
        }

        [Fact]
        public void CopyAccount_TakesTheOpeningAmount_AndNeedsANewName()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            // A current balance of 800, unlike the opening amount of 500, shows which of the two
            // the copy form starts from.
            dal.DbHelper.Execute("update account set Vurrentbalance1=800 where accountID='0001'");
            Select("0001");
            OnDialog(f =>
            {
                Assert.Equal("钱包", Get<Control>(f, "jm_txt_AccountName").Text);
                Assert.Equal(500m.ToString("N2"), Get<Control>(f, "jm_otxt_money").Text);
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
                // Each refusal keeps the form open: first for the unchanged name, then for the
                // missing amount. The copy form says 请输入金额！, where the edit form says 请输入余额！.
                Assert.Equal("账户名称已存在！", Messages[Messages.Count - 1]);
                Get<Control>(f, "jm_txt_AccountName").Text = "钱包2";
                Get<Control>(f, "jm_otxt_money").Text = "";
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
                Assert.Equal("请输入金额！", Messages[Messages.Count - 1]);
                Get<Control>(f, "jm_otxt_money").Text = "500.00";
                Call(f, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            Menu(ClikeType.toopCopy, "");
            DataGridViewRow r = Row("0002");
            Assert.Equal("钱包2", r.Cells["Column3"].Value);
            Assert.Equal(500m.ToString("N2"), r.Cells["Column6"].Value);
            // Copying must leave the source account's balance untouched.
            Assert.Equal(800m.ToString("N2"), Row("0001").Cells["Column6"].Value);
        }

        [Fact]
        public void DeleteAccount_IsRefusedWhileARecordUsesIt()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            ZhangHu("0002", "旧卡", "0070", 10m);
            JiLu("202401010001", "0001", "0001", 100m, 0m);
            Select("0001");
            // 0001 has a record, so the delete is refused with a message before any prompt, and
            // the row stays.
            Menu(ClikeType.toopDelete, "");
            Assert.Equal("该账户已有收支记录，不能删除！", Messages[0]);
            Assert.NotNull(Row("0001"));
            Select("0002");
            Menu(ClikeType.toopDelete, "");
            // 0002 has no record. The second message is the confirmation, and afterwards both the
            // grid row and the table row are gone.
            Assert.Equal("确定要删除该账户吗？", Messages[1]);
            Assert.Null(Row("0002"));
            Assert.Equal("0", Scalar("select count(*) from account where accountID='0002'"));
        }

        [Fact]
        public void History_ShowsTheRecordsByBusinessTypeWithTotals()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            JiLu("202401010001", "0001", "0001", 100m, 0m);
            JiLu("202401020001", "0001", "0002", 0m, 30m);
            // The records fall on 2024-01-01 and 2024-01-02. The balance is set to 500 + 100 − 30
            // = 570, which the history form must show as the current balance.
            dal.DbHelper.Execute("update account set Vurrentbalance1=570 where accountID='0001'");
            Select("0001");
            OnDialog(f =>
            {
                //树：账户、收入、收入的记录、支出、支出的记录、转账……
                DataGridViewRowCollection rows = Get<DataGridView>(f, "jm_dgv_account").Rows;
                Assert.Equal("钱包", rows[0].Cells[0].Value);
                Assert.Equal("收入", rows[1].Cells[0].Value);
                // Record rows carry income in cell 5 and expense in cell 6, each prefixed with the
                // currency code and two spaces.
                Assert.Equal("CNY  " + 100m.ToString("N2"), rows[2].Cells[5].Value);
                Assert.Equal("支出", rows[3].Cells[0].Value);
                Assert.Equal("CNY  " + 30m.ToString("N2"), rows[4].Cells[6].Value);
                Assert.Equal("转账", rows[5].Cells[0].Value);
                // The totals are plain N2 amounts, with no currency prefix.
                Assert.Equal(100m.ToString("N2"), Get<Control>(f, "jm_otxt_liuru").Text);
                Assert.Equal(30m.ToString("N2"), Get<Control>(f, "jm_otxt_lichu").Text);
                Assert.Equal(570m.ToString("N2"), Get<Control>(f, "jm_otxt_Vurrentbalance").Text);
            });
            Menu(ClikeType.toopHistory, "");
        }

        [Fact]
        public void ManagementAndCustomTypes_StopAtTheVipGate()
        {
            // Each of the two menu calls opens only the VIP prompt, and neither raises a message
            // box.
            OnDialog(f => Assert.IsType<Frm_viptishi>(f));
            OnDialog(f => Assert.IsType<Frm_viptishi>(f));
            Menu(ClikeType.toopAdd, "账户管理");
            Menu(ClikeType.toopAdd, "自定义账户");
            Assert.Equal(0, Messages.Count);
        }

        [Fact]
        public void CtrlS_Saves_AndF1_OpensHelpWithoutClosingTheForm()
        {
            OnDialog(f =>
            {
                Get<Control>(f, "jm_txt_AccountName").Text = "钱包";
                Get<Control>(f, "jm_otxt_money").Text = "20.00";
                // Key returns whether ProcessCmdKey handled the key. F1 is handled, and the form
                // stays open with the typed values.
                Assert.True(Key(f, Keys.F1));
                Assert.True(f.Visible);
                //帮助文件在程序目录，有窗体的书签
                string[] help = ((FormFather)f).ZHelpPaht.Split('#');
                // ZHelpPaht is file#anchor. The regex looks for an id or name attribute equal to
                // the anchor, quoted or not, and \b stops a longer name that merely starts with it
                // from counting.
                Assert.Matches("(id|name)=[\"']?" + help[1] + "\\b", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, help[0])));
                // Ctrl+S saves as OK does, which gives account 0001 with 20.00.
                Assert.True(Key(f, Keys.Control | Keys.S));
            });
            Menu(ClikeType.toopAdd, "");
            Assert.Equal(20m.ToString("N2"), Row("0001").Cells["Column6"].Value);
            //这里没有浏览器，只提示打不开，不出错
            Assert.StartsWith("无法打开帮助文件", Assert.Single(Messages));
        }

        [Fact]
        public void LostAttachments_AreListedAndPurgedFromTheAccount()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            // The attachment names are stored in beizhuone, joined by '#'.
            dal.DbHelper.Execute("update account set beizhuone='000101keep.txt#000102lost.png' where accountID='0001'");
            //现金账户窗体载入时发现附件文件不在，用丢失的名称和账户编号打开 FrmFuJian
            OnDialog(f =>
            {
                // The grid lists only the names passed in, not every attachment of the account.
                DataGridView g = Get<DataGridView>(f, "jm_dgv_FuJian");
                Assert.Equal(1, g.Rows.Count);
                Assert.Equal("000102lost.png", g.Rows[0].Cells["Column1"].Value);
                Call(f, "jm_btn_Delete_Click", null, EventArgs.Empty);
            });
            // Deleting the lost name rewrites beizhuone from '000101keep.txt#000102lost.png' to
            // '000101keep.txt'.
            new FrmFuJian(new List<string> { "000102lost.png" }, "0001").ShowDialog();
            Assert.Equal("000101keep.txt", Scalar("select beizhuone from account where accountID='0001'"));
        }

        #endregion

        #region 账户管理设置（门槛之后）

        [Fact]
        public void GuardAccount_SetsThePasswordOnFirstUse_ThenChecksIt()
        {
            ZhangHu("0001", "钱包", "0070", 500m);
            // On first use there is no stored password yet, so the password form takes it with a
            // confirmation and stores it encrypted in zhglmm.
            GuanLi(f => KongZhi(f, "jm_rbtn_PuTong", gl =>
            {
                Get<Control>(gl, "jm_txt_mima").Text = "abc";
                Get<Control>(gl, "jm_txt_queren").Text = "abc";
                Call(gl, "jm_btn_OK_Click", null, EventArgs.Empty);
            }));
            // kongzhi 1 marks the account as guarded. After a refill, the main list masks its
            // balance as *****.
            Assert.Equal("1", Scalar("select kongzhi from account"));
            Assert.Equal("abc", new Encryptor().jiemi(Scalar("select mima from zhglmm")));
            // AccountFill is called by hand because the guard was set from a form the main window
            // did not open.
            Call(main, "AccountFill");
            Assert.Equal("*****", Row("0001").Cells["Column6"].Value);

            // A wrong password is refused with 密码错误！, and the guard stays on, both in the grid and
            // in the table.
            GuanLi(f =>
            {
                KongZhi(f, "jm_rbtn_BuKongZhi", gl =>
                {
                    Get<Control>(gl, "jm_txt_mima").Text = "xyz";
                    Call(gl, "jm_btn_OK_Click", null, EventArgs.Empty);
                });
                Assert.Equal(true, Get<DataGridView>(f, "jm_dgv_AccountGL").Rows[0].Cells["Column6"].Value);
            });
            Assert.Equal("密码错误！", Messages[0]);
            Assert.Equal("1", Scalar("select kongzhi from account"));

            // With the right password the guard is turned off, and kongzhi goes back to 0.
            GuanLi(f =>
            {
                KongZhi(f, "jm_rbtn_BuKongZhi", gl =>
                {
                    Get<Control>(gl, "jm_txt_mima").Text = "abc";
                    Call(gl, "jm_btn_OK_Click", null, EventArgs.Empty);
                });
                Assert.Equal(false, Get<DataGridView>(f, "jm_dgv_AccountGL").Rows[0].Cells["Column6"].Value);
            });
            Assert.Equal("0", Scalar("select kongzhi from account"));
        }

        [Fact]
        public void AdjustBalance_BooksTheDifferenceAsAnAdjustmentExpense()
        {
            ZhangHu("0001", "钱包", "0070", 1000m);
            // The actual amount is 800 against a balance of 1000. The difference, 1000 − 800 =
            // 200, is booked as an expense record with typeID 115 on the chosen date, and the
            // balance becomes 800.
            GuanLi(f => TiaoZheng(f, "800", "2024-05-01"));
            Assert.Equal("800", Scalar("select Vurrentbalance1 from account"));
            Assert.Equal("200|0|115|2024-05-01", Scalar("select expensemoney||'|'||incomemoney||'|'||typeID||'|'||incomedate from income where account='0001'"));
        }

        [Fact]
        public void AdjustBalance_CreditCard_RefusesOnlyAmountsBeyondTheLimit()
        {
            // XinZhangHu builds a credit card account through the add form. Its balance starts at
            // 100, as the asserts below show.
            XinZhangHu(main, "信用卡", "信用卡", "100", "人民币", "5000");
            // −6000 lies past the overdraft limit, so it is refused with a message and the balance
            // stays 100.
            GuanLi(f => TiaoZheng(f, "-6000", "2024-05-01"));
            Assert.StartsWith("实际金额大于当前账户的透支限额", Messages[0]);
            Assert.Equal("100", Scalar("select Vurrentbalance1 from account"));
            //日期不改时记为今天
            GuanLi(f => TiaoZheng(f, "-300", null));
            // No new message appears this time. The difference, 100 − (−300) = 400, is booked as
            // an expense dated today.
            Assert.Equal(1, Messages.Count);
            Assert.Equal("-300", Scalar("select Vurrentbalance1 from account"));
            Assert.Equal("400|" + DateTime.Now.ToString("yyyy-MM-dd"), Scalar("select expensemoney||'|'||incomedate from income where account='0001'"));
        }

        [Fact]
        public void CloseOut_ByRecord_BooksTheBalanceThroughTheEntryForm_ThenReopens()
        {
            ZhangHu("0001", "钱包", "0070", 300m);
            GuanLi(f =>
            {
                // Ticking the close-out cell opens FrmAccountZX. Its OK, with the default choice,
                // opens Frmincome filled with the whole balance of 300, so the balance is booked
                // as a record.
                OnDialog(zx =>
                {
                    Assert.IsType<FrmAccountZX>(zx);
                    OnDialog(inc =>
                    {
                        Assert.IsType<Frmincome>(inc);
                        Assert.Equal(300m.ToString("N2"), Get<Control>(inc, "jm_otxt_money").Text);
                        JMTreeComboBox t = Get<JMTreeComboBox>(inc, "jm_cbox_type");
                        // A child of the first type node is picked, since a node with children
                        // raises no selection event.
                        Call(t, "XuanZhong", t.Nodes[0].Nodes[1]);
                        Call(inc, "jm_btn_OK_Click", null, EventArgs.Empty);
                    });
                    Call(zx, "jm_btn_OK_Click", null, EventArgs.Empty);
                });
                Cell(f, 0, 6, true);
                // The close-out checkbox is column index 6, named Column7.
                Assert.Equal(true, Get<DataGridView>(f, "jm_dgv_AccountGL").Rows[0].Cells["Column7"].Value);
            });
            Assert.Equal("0|1", Scalar("select Vurrentbalance1||'|'||zhsyzt from account"));
            Assert.Equal("300", Scalar("select expensemoney from income where account='0001'"));
            // The booked record takes its account type from the account.
            Assert.Equal(Scalar("select accounttype from account"), Scalar("select accounttypeID from income where account='0001'"));

            // Unticking the cell reopens the account without any dialog, so no handler is queued.
            GuanLi(f => Cell(f, 0, 6, false));
            Assert.Equal("0", Scalar("select zhsyzt from account"));
        }

        [Fact]
        public void CloseOut_CancellingOneAccount_LeavesAnEarlierCloseOutAlone()
        {
            ZhangHu("0001", "钱包", "0070", 50m);
            ZhangHu("0002", "盒子", "0070", 20m);
            GuanLi(f =>
            {
                OnDialog(zx =>
                {
                    // jm_rbtn_ZhiJie closes the account with no entry form: the balance goes to 0,
                    // and no income record is made, as the count below confirms.
                    Get<RadioButton>(zx, "jm_rbtn_ZhiJie").Checked = true;
                    Call(zx, "jm_btn_OK_Click", null, EventArgs.Empty);
                });
                Cell(f, 0, 6, true);
                // Cancelling the second account's close-out must leave it open with its balance,
                // and must not undo the first close-out.
                OnDialog(zx => Call(zx, "jm_btn_Cancel_Click", null, EventArgs.Empty));
                Cell(f, 1, 6, true);
            });
            Assert.Equal("0|1", Scalar("select Vurrentbalance1||'|'||zhsyzt from account where accountID='0001'"));
            Assert.Equal("20|0", Scalar("select Vurrentbalance1||'|'||zhsyzt from account where accountID='0002'"));
            Assert.Equal("0", Scalar("select count(*) from income"));
        }

        #endregion

        #region 自定义账户（门槛之后）

        [Fact]
        public void CustomTypes_EnablingACategory_EditsThatCategorysFields()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lczdy_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // All seven type files are copied into a temporary folder, and the form's private path
            // is pointed there, so edits never reach the program folder's files.
            foreach (string x in new[] { "DaiKuan", "BaoXian", "XiaoFei", "ChuZhi", "ZhengQuan", "DianZiXuNi", "VIP" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, x + ".xml"), Path.Combine(dir, x + ".xml"));
            }
            try
            {
                FrmZDYAccount zdy = new FrmZDYAccount();
                typeof(FrmZDYAccount).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(zdy, dir);
                OnDialog(f =>
                {
                    DataGridView lei = Get<DataGridView>(f, "jm_dgv_AccountType");
                    DataGridView zd = Get<DataGridView>(f, "jm_dgv_XSLei");
                    // No category is enabled yet, so the field grid starts empty.
                    Assert.Equal(0, zd.Rows.Count);
                    //启用“保险”：显示它的字段，改字段名写进它自己的文件
                    lei.Rows[1].Cells[2].Value = true;
                    // The checkbox is set first because the handler reads the cell as it stands
                    // after the click. Row 1 is 保险, whose fields then fill the lower grid, with
                    // 保险金额 in row 4.
                    Call(f, "jm_dgv_AccountType_CellMouseUp", lei, MouseUp(2, 1));
                    Assert.Equal("保险金额", zd.Rows[4].Cells[0].Value);
                    zd.Rows[7].Cells[0].Value = "发行机构";
                    // Ending the edit writes the new field name into BaoXian.xml only, as the
                    // DaiKuan.xml check below shows.
                    Call(f, "jm_dgv_XSLei_CellEndEdit", zd, new DataGridViewCellEventArgs(0, 7));
                    //改类别名：字典和它的文件一起改
                    lei.Rows[1].Cells[1].Value = "人寿保险";
                    // Renaming the category updates its DataZDMX row, mxID 0077. It also renames
                    // the labels carrying the old name in its file, so 保险金额 becomes 人寿保险金额.
                    Call(f, "jm_dgv_AccountType_CellEndEdit", lei, new DataGridViewCellEventArgs(1, 1));
                });
                zdy.ShowDialog();
                Assert.Equal("True|人寿保险", Scalar("select beizhuone||'|'||name from DataZDMX where mxID='0077'"));
                // 贷款 was never enabled, so it stays False and keeps its name.
                Assert.Equal("False|贷款", Scalar("select beizhuone||'|'||name from DataZDMX where mxID='0076'"));
                string baoXian = File.ReadAllText(Path.Combine(dir, "BaoXian.xml"));
                Assert.Contains("发行机构", baoXian);
                Assert.Contains("人寿保险金额", baoXian);
                Assert.DoesNotContain("发行机构", File.ReadAllText(Path.Combine(dir, "DaiKuan.xml")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        #endregion

        #region 辅助

        //账户：编号、名称、类别（DataZDMX 编号）、余额（即开户金额），本人，人民币
        private static void ZhangHu(string id, string name, string type, decimal money)
        {
            // cunrunmoney and Vurrentbalance1 both take @je, so a fresh account's opening amount
            // equals its balance. The opening date is fixed at 2024-01-01.
            dal.DbHelper.Execute("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1) " +
                "values(@id,@lx,@mc,'2024-01-01','0001','0030',@je,@je)",
                new SqliteParameter("@id", id), new SqliteParameter("@lx", type), new SqliteParameter("@mc", name), new SqliteParameter("@je", money));
        }

        //收支记录：业务类型 0001 收入 / 0002 支出
        private static void JiLu(string id, string account, string ywlx, decimal shouRu, decimal zhiChu)
        {
            // The date comes from the eighth character of the ID: '202401020001' gives
            // '2024-01-02', so this only works for days 1 to 9. typeID is 213 for income and 115
            // otherwise, and accounttypeID is the same 0070 the tests pass to ZhangHu.
            dal.DbHelper.Execute("insert into income(ID,glID,incomedate,account,accounttypeID,typeID,incomemoney,expensemoney,ywlx,bz,beizhuone) " +
                "values(@id,'',@rq,@zh,'0070',@lb,@sr,@zc,@yw,'0030','1')",
                new SqliteParameter("@id", id), new SqliteParameter("@rq", "2024-01-0" + id.Substring(7, 1)), new SqliteParameter("@zh", account),
                new SqliteParameter("@lb", ywlx == "0001" ? "213" : "115"), new SqliteParameter("@sr", shouRu), new SqliteParameter("@zc", zhiChu),
                new SqliteParameter("@yw", ywlx));
        }

        private void Menu(ClikeType type, string text)
        {
            // Calls the main window's own menu handler. Empty text gives the plain action, while
            // 账户管理 or 自定义账户 as text pick those pages.
            Call(main, "Account_MenueClike", type, text, "", "");
        }

        //在账户列表中选中一行
        private void Select(string id)
        {
            // Refills the grid first so that rows inserted straight into the database appear. An
            // ID missing from the grid makes Row return null, and the lines after it then throw.
            Call(main, "AccountFill");
            DataGridViewRow r = Row(id);
            Get<DataGridView>(main, "jm_dgv_Account").ClearSelection();
            r.Selected = true;
        }

        private DataGridViewRow Row(string id)
        {
            foreach (DataGridViewRow r in Get<DataGridView>(main, "jm_dgv_Account").Rows)
            {
                // Column1 holds the account ID. Row gives null when the ID is absent, which the
                // delete test relies on.
                if ((string)r.Cells["Column1"].Value == id)
                    return r;
            }
            return null;
        }

        //账户管理设置：主窗口过了收费门槛后打开的窗体
        private void GuanLi(Action<Form> step)
        {
            // The handler is queued before ShowDialog because that call blocks until the form
            // closes. The form is built directly, so the paid gate in the main window is never
            // passed.
            OnDialog(f => { Assert.IsType<FrmAccountGL_SZ>(f); step(f); });
            new FrmAccountGL_SZ().ShowDialog();
        }

        //点“隐藏/显示”，在安全控制窗体选控制方式并确定，管理密码窗体由 password 处理
        private void KongZhi(Form f, string radio, Action<Form> password)
        {
            // The password handler is queued inside the hide-form handler, so it is next in line
            // when that form's OK opens FrmAccountGL.
            OnDialog(hide =>
            {
                Assert.IsType<FrmAccountHidecs>(hide);
                OnDialog(gl => { Assert.IsType<FrmAccountGL>(gl); password(gl); });
                Get<RadioButton>(hide, radio).Checked = true;
                Call(hide, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            // Clicking column 5 of row 0 opens the hide form. null leaves the cell's value as it
            // is.
            Cell(f, 0, 5, null);
        }

        //点“余额调整”，填真实金额和日期（null 为不改）并保存
        private void TiaoZheng(Form f, string money, string date)
        {
            OnDialog(yt =>
            {
                Assert.IsType<FrmAccountYETZ>(yt);
                // With no date, the picker keeps the value it loaded with, which the credit card
                // test expects to be today.
                if (date != null)
                {
                    Get<Control>(yt, "jm_dtp_Date").Text = date;
                }
                Get<Control>(yt, "jm_otxt_SJMoney").Text = money;
                Call(yt, "jm_btn_OK_Click", null, EventArgs.Empty);
            });
            // Column 7 of row 0 opens the balance adjustment form.
            Cell(f, 0, 7, null);
        }

        //在账户管理设置的表格里点一格（勾选框先设成点后的状态）
        private static void Cell(Form f, int row, int col, bool? check)
        {
            DataGridView g = Get<DataGridView>(f, "jm_dgv_AccountGL");
            // Calling CellMouseUp directly does not toggle a checkbox, hence the preset value.
            // null leaves cells that only open a dialog untouched.
            if (check.HasValue)
            {
                g.Rows[row].Cells[col].Value = check.Value;
            }
            Call(f, "jm_dgv_AccountGL_CellMouseUp", g, MouseUp(col, row));
        }

        private static DataGridViewCellMouseEventArgs MouseUp(int col, int row)
        {
            // DataGridViewCellMouseEventArgs takes the column before the row. This is a single
            // left click at (5, 5) inside the cell.
            return new DataGridViewCellMouseEventArgs(col, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        //窗体收到按键（FormFather.ProcessCmdKey）
        private static bool Key(Form f, Keys keys)
        {
            // ProcessCmdKey is protected, so it is called by reflection with an empty Message. The
            // result tells whether the form handled the key.
            return (bool)f.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new Message(), keys });
        }

        #endregion
    }
}
