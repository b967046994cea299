/*
 * Drives debts and withdrawals through the main window, the withdrawal list control and their
 * add/edit dialogs, then checks the account balances in Vurrentbalance1, the income rows and the
 * grid cells. The constructor inserts wallet 0001 directly and creates the two bank cards through
 * the account menu, so they get 0002 and 0003 in that order. AddDebt and AddWithdrawal register
 * the dialog step first and then fire the toolbar or menu handler that opens the dialog. The view
 * and period choices of the withdrawal list outlast a test, so tests that change them restore them
 * in finally.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using gy;
using Xunit;

namespace lc.Tests
{
    /// <summary>
    /// Debts (toolbar 债权债务 → FrmDebtAdd, edit from the records popup, linked repayment) and
    /// withdrawals (the 取款 page QuKuanLV and its popup → FrmQuKuanAdd), on three accounts:
    /// 0001 钱包 (现金 500), 0002 工行卡 (银行卡活期 2000), 0003 美元卡 (银行卡活期 1000 USD, rate 6.8);
    /// the bank cards are made from the account menu (FrmAccount).
    /// </summary>
    public class DebtWithdrawalJobTests : JobBase
    {
        private readonly FrmMain main;
        private readonly QuKuanLV lv;

        public DebtWithdrawalJobTests()
        {
            // The wallet is written directly with an opening and current balance of 500; it is the
            // only account that is not made through the menu.
            dal.DbHelper.Execute("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1) values" +
                "('0001','0070','钱包','2024-01-01','0001','0030',500,500)");
            main = new FrmMain();
            XinZhangHu(main, "银行卡活期", "工行卡", "2000");
            XinZhangHu(main, "银行卡活期", "美元卡", "1000", "美元");
            lv = Get<QuKuanLV>(main, "quKuanLV1");
        }

        [Fact]
        public void Debt_AddedFromTheToolbarAndEditedFromTheRecords_MovesTheBalance()
        {
            // Borrowing 1000 into 0001 gives 500 + 1000 = 1500; lending 300 from 0002 gives 2000 −
            // 300 = 1700.
            AddDebt("我向他人借款", "1000", "张三", "0001");
            AddDebt("他人向我借款", "300", "李四", "0002");
            Assert.Equal(1500m, Balance("0001"));
            Assert.Equal(1700m, Balance("0002"));
            DataGridView rec = Get<DataGridView>(main, "jm_dgv_Income");
            // Row 0 holds the later 李四 loan (债权) and row 1 the 张三 borrowing (债务).
            Assert.Equal(new[] { "债权", "债务" }, new[] { rec.Rows[0].Cells["Column3"].Value, rec.Rows[1].Cells["Column3"].Value });
            Assert.Equal("1,000.00", rec.Rows[1].Cells["Column6"].Value);
            Assert.Equal(Today(), rec.Rows[1].Cells["Column2"].Value);

            //两个附件的副本都在 Image 里
            string image = System.IO.Directory.CreateDirectory(Application.StartupPath + "/Image").FullName;
            System.IO.File.WriteAllText(image + "/dbt01a.png", "");
            System.IO.File.WriteAllText(image + "/dbt01b.png", "");
            // Attachments are stored as one field, with the file names separated by '#'.
            dal.DbHelper.Execute("update income set beizhutwo='dbt01a.png#dbt01b.png' where jkr='张三'");
            rec.Rows[1].Selected = true;
            OnDialog(f =>
            {
                Assert.IsType<FrmDebtAdd>(f);
                Assert.Equal("张三", Get<Control>(f, "jm_txt_JKRen").Text);
                Get<Control>(f, "jm_otxt_JKMoney").Text = "1200";
                Call(f, "jm_btn_Save_Click", null, EventArgs.Empty);
            });
            Call(main, "Income_MenueClike", ClikeType.clike_Edit, "", "", "");

            // The edit replaces the old amount instead of adding to it: 500 + 1200 = 1700, and the
            // row count stays at two.
            Assert.Equal(1700m, Balance("0001"));
            Assert.Equal("1,200.00", rec.Rows[1].Cells["Column6"].Value);
            Assert.Equal("2", Scalar("select count(*) from income"));
            Assert.Equal("dbt01a.png#dbt01b.png", Scalar("select beizhutwo from income where jkr='张三'"));
        }

        [Fact]
        public void Debt_RepaidByALinkedAdd_SharesTheGlIdAndPaysBack()
        {
            AddDebt("我向他人借款", "1000", "张三", "0001");
            string jie = Scalar("select ID from income");
            DataGridView rec = Get<DataGridView>(main, "jm_dgv_Income");
            // With the debt row selected, the repayment button opens a dialog already filled with
            // the repayment type, the account and the person.
            rec.Rows[0].Selected = true;
            OnDialog(f =>
            {
                Assert.Equal("我向他人还款", Get<Control>(f, "jm_cbox_debttype").Text);
                Assert.Equal("钱包", Get<Control>(f, "jm_cbox_fashengaccount").Text);
                Assert.Equal("张三", Get<Control>(f, "jm_txt_JKRen").Text);
                Get<Control>(f, "jm_otxt_JKMoney").Text = "400";
                Call(f, "jm_btn_Save_Click", null, EventArgs.Empty);
            });
            Call(main, "jm_tsbtn_Click", Get<object>(main, "jm_tsbtn_HuanKuan"), EventArgs.Empty);

            // The debt row and its repayment are joined by a shared glID that is not empty.
            string glID = Scalar("select glID from income where ID='" + jie + "'");
            Assert.NotEqual("", glID);
            Assert.Equal("400", Scalar("select expensemoney from income where ID<>'" + jie + "' and glID='" + glID + "'"));
            Assert.Equal("0022", Scalar("select zqzwlb from income where ID<>'" + jie + "'"));
            // 1500 − 400 = 1100.
            Assert.Equal(1100m, Balance("0001"));
        }

        [Fact]
        public void Withdrawal_FromAForeignAccount_IsTwoLinkedRowsInBothCurrencyViews()
        {
            // 100 USD at 6.8 moves 680 into the wallet: 0003 falls to 900 and 0001 rises to 500 +
            // 680 = 1180.
            AddWithdrawal("0003", "0001", "100", null, null);
            Assert.Single(Messages);
            Assert.Contains("680.00人民币", Messages[0]);
            Assert.Equal(900m, Balance("0003"));
            Assert.Equal(1180m, Balance("0001"));
            // The two rows of the withdrawal share one glID.
            Assert.Equal("1", Scalar("select count(distinct glID) from income where glID<>''"));

            DataGridView dgv = Get<DataGridView>(lv, "jm_dgv_QuKuan");
            try
            {
                // The original view shows each row in its own currency.
                Assert.Equal(new object[] { "USD  100.00", "CNY  680.00" }, new[] { dgv.Rows[0].Cells["Column6"].Value, dgv.Rows[1].Cells["Column6"].Value });
                Assert.Equal("美元卡", dgv.Rows[0].Cells["Column4"].Value);
                Assert.Equal(Today(), dgv.Rows[0].Cells["Column2"].Value);
                Assert.Equal("钱包", dgv.Rows[1].Cells["Column5"].Value);
                // The same handler switches the view; which view it shows depends on the radio
                // button passed as sender.
                Call(lv, "jm_rb_YuanShi_Click", Get<Control>(lv, "jm_rb_BenWeiBi"), EventArgs.Empty);
                Assert.Equal(new object[] { "CNY  680.00", "CNY  680.00" }, new[] { dgv.Rows[0].Cells["Column6"].Value, dgv.Rows[1].Cells["Column6"].Value });
                // In the base-currency view the total is 680 + 680 = 1360.
                Assert.Equal("1,360.00", Get<Control>(lv, "jm_otxt_HeJi").Text);
            }
            finally
            {
                // The view choice is kept in DataQuery.xml beside the exe
                Call(lv, "jm_rb_YuanShi_Click", Get<Control>(lv, "jm_rb_YuanShi"), EventArgs.Empty);
            }
        }

        [Fact]
        public void Withdrawal_EditedFromTheListAndFromTheRecords_RebalancesAndKeepsAnEndedProject()
        {
            // Project 0101 has lczt '1' when the withdrawal is made and is set to '0' right
            // afterwards.
            dal.DbHelper.Execute("insert into licai(licaiID,licainame,lczt) values('0101','买房','1')");
            AddWithdrawal("0002", "0001", "200", Today(), "买房");
            dal.DbHelper.Execute("update licai set lczt='0'");

            Get<DataGridView>(lv, "jm_dgv_QuKuan").Rows[0].Selected = true;
            OnDialog(f => { Get<Control>(f, "jm_otxt_QKmoney").Text = "300"; Call(f, "jm_btn_Save_Click", null, EventArgs.Empty); });
            // Editing the amount to 300 gives 2000 − 300 = 1700 and 500 + 300 = 800.
            Call(lv, "ContextMenu_MenueClike", ClikeType.Update, "", "", "");
            Assert.Equal(1700m, Balance("0002"));
            Assert.Equal(800m, Balance("0001"));

            // The records grid is refilled so it holds the new rows before one of them is
            // selected.
            Call(main, "IncomeFill");
            DataGridView rec = Get<DataGridView>(main, "jm_dgv_Income");
            rec.Rows[0].Selected = true;
            OnDialog(f => { Assert.IsType<FrmQuKuanAdd>(f); Get<Control>(f, "jm_otxt_QKmoney").Text = "250"; Call(f, "jm_btn_Save_Click", null, EventArgs.Empty); });
            Call(main, "Income_MenueClike", ClikeType.clike_Edit, "", "", "");

            // A second edit, now to 250, gives 1750 and 750.
            Assert.Equal(1750m, Balance("0002"));
            Assert.Equal(750m, Balance("0001"));
            Assert.Equal("250", Scalar("select incomemoney from income where account='0001'"));
            // Both rows keep project 0101 after the edits, although it was set to '0' before them.
            Assert.Equal("2", Scalar("select count(*) from income where lcjhxm='0101'"));
        }

        [Fact]
        public void Withdrawal_FilteredByPeriodAndByRange_StartAfterEndIsRefused()
        {
            // One withdrawal is dated today and one 2020-01-15, each giving a pair of rows.
            AddWithdrawal("0002", "0001", "100", Today(), null);
            AddWithdrawal("0002", "0001", "50", "2020-01-15", null);
            DataGridView dgv = Get<DataGridView>(lv, "jm_dgv_QuKuan");
            try
            {
                // Each period button goes through the shared handler with itself as sender; every
                // one shows only today's pair, 100 + 100 = 200.
                foreach (string b in new[] { "jm_tsbtn_Ri", "jm_tsbtn_Zhou", "jm_tsbtn_Yue", "jm_tsbtn_Nian" })
                {
                    Call(lv, "jm_tsbtn_Ri_Click", Get<ToolStripButton>(lv, b), EventArgs.Empty);
                    Assert.Equal(2, dgv.Rows.Count);
                    Assert.Equal("200.00", Get<Control>(lv, "jm_otxt_HeJi").Text);
                }
                // January 2020 holds only the 50 pair, so the total is 100.
                FanWei(new DateTime(2020, 1, 1), new DateTime(2020, 1, 31));
                Assert.Equal("100.00", Get<Control>(lv, "jm_otxt_HeJi").Text);
                // A start date after the end date is refused, and the grid keeps its earlier two
                // rows.
                FanWei(new DateTime(2020, 2, 1), new DateTime(2020, 1, 31));
                Assert.Equal(new[] { "开始日期不能大于结束日期！" }, Messages);
                Assert.Equal(2, dgv.Rows.Count);
            }
            finally
            {
                // jm_tsbtn_Quan restores the unfiltered list, which holds all four rows.
                Call(lv, "jm_tsbtn_Ri_Click", Get<ToolStripButton>(lv, "jm_tsbtn_Quan"), EventArgs.Empty);
            }
            Assert.Equal(4, dgv.Rows.Count);
        }

        [Fact]
        public void Withdrawal_FromABankCardAndACreditCard_TheCreditLimitIsHonoured()
        {
            // Created as account 0004 with a balance of 100 and a limit of 1000.
            XinZhangHu(main, "信用卡", "信用卡", "100", "人民币", "1000");
            Assert.Equal("0075|1000|1", Scalar("select accounttype||'|'||Overdraftlinit1||'|'||Linmitremind from account where accountID='0004'"));
            // 1200 is more than the balance of 100 plus the limit of 1000, so it is refused; 1000
            // is accepted and takes the balance to −900.
            AddWithdrawal("0004", "0001", "1200", null, null);
            Assert.Equal("取款金额大于当前取款账户金额！", Messages[0]);
            AddWithdrawal("0004", "0001", "1000", null, null);
            AddWithdrawal("0002", "0001", "500", null, null);
            Assert.Equal(-900m, Balance("0004"));
            Assert.Equal(1500m, Balance("0002"));
            // 500 + 1000 + 500 = 2000.
            Assert.Equal(2000m, Balance("0001"));
        }

        [Fact]
        public void Withdrawal_Deleted_PutsBothBalancesBack()
        {
            AddWithdrawal("0003", "0001", "100", Today(), null);
            Get<DataGridView>(lv, "jm_dgv_QuKuan").Rows[0].Selected = true;
            // Deleting asks for confirmation in Frm_TiShi, and the OK handler confirms it.
            OnDialog(f => { Assert.IsType<Frm_TiShi>(f); Call(f, "jm_btn_OK_Click", null, EventArgs.Empty); });
            Call(lv, "ContextMenu_MenueClike", ClikeType.Delete, "", "", "");

            // Both rows are removed, and each balance returns to its starting value.
            Assert.Equal("0", Scalar("select count(*) from income"));
            Assert.Equal(1000m, Balance("0003"));
            Assert.Equal(500m, Balance("0001"));
            Assert.Empty(Get<DataGridView>(lv, "jm_dgv_QuKuan").Rows);
        }

        //工具栏“债权债务” → FrmDebtAdd("ADD")
        private void AddDebt(string type, string money, string who, string account)
        {
            OnDialog(f =>
            {
                Assert.IsType<FrmDebtAdd>(f);
                ComboBox lb = Get<ComboBox>(f, "jm_cbox_debttype");
                // The debt type is chosen by its exact text.
                lb.SelectedIndex = lb.FindStringExact(type);
                Get<Control>(f, "jm_otxt_JKMoney").Text = money;
                Get<Control>(f, "jm_txt_JKRen").Text = who;
                ComboBox zh = Get<ComboBox>(f, "jm_cbox_fashengaccount");
                // The account is set by ID, and then the DropDownClosed handler is called so that
                // the form reacts as it does to a user's pick.
                zh.SelectedValue = account;
                Call(f, "jm_cbox_fashengaccount_DropDownClosed", zh, EventArgs.Empty);
                Call(f, "jm_btn_Save_Click", null, EventArgs.Empty);
            });
            Call(main, "jm_tsbtn_Click", Get<object>(main, "jm_tsbtn_Debt"), EventArgs.Empty);
        }

        //取款页右键菜单“增加” → FrmQuKuanAdd("ADD")；date 为 null 时用窗体给的日期，project 为理财项目名（从下拉树选取）
        private void AddWithdrawal(string from, string to, string money, string date, string project)
        {
            OnDialog(f =>
            {
                Assert.IsType<FrmQuKuanAdd>(f);
                if (date != null)
                {
                    Get<Control>(f, "jm_dtp_qukuandate").Text = date;
                }
                // Both account combos use the same DropDownClosed handler, with the combo passed
                // as sender.
                foreach (KeyValuePair<string, string> kv in new Dictionary<string, string> { { "jm_cbox_QKaccount", from }, { "jm_cbox_ZJQuXiang", to } })
                {
                    ComboBox cb = Get<ComboBox>(f, kv.Key);
                    cb.SelectedValue = kv.Value;
                    Call(f, "jm_cbox_QKaccount_DropDownClosed", cb, EventArgs.Empty);
                }
                Get<Control>(f, "jm_otxt_QKmoney").Text = money;
                if (project != null)
                {
                    JMControls.JMTreeComboBox xm = Get<JMControls.JMTreeComboBox>(f, "jm_cbox_lCXM");
                    xm.Text = project;
                    // The tree combo's text is set first, and then its selection handler is called
                    // with the node it selected.
                    Call(f, "jm_cbox_lCXM_AfterSelectedNode", xm.SelectedNode);
                }
                Call(f, "jm_btn_Save_Click", null, EventArgs.Empty);
            });
            Call(lv, "ContextMenu_MenueClike", ClikeType.Add, "", "", "");
        }

        //取款页右键菜单的日期查询
        private void FanWei(DateTime start, DateTime stop)
        {
            // A new popup is bound by reflection to the list's private menu handler, so its date
            // button reaches the list just as the real popup's button does.
            FrmQKContextMenuStrip menu = new FrmQKContextMenuStrip();
            MethodInfo m = typeof(QuKuanLV).GetMethod("ContextMenu_MenueClike", BindingFlags.NonPublic | BindingFlags.Instance);
            menu.MenueClike += (FrmQKContextMenuStrip.ClikeEventHandel)Delegate.CreateDelegate(typeof(FrmQKContextMenuStrip.ClikeEventHandel), lv, m);
            Get<DateTimePicker>(menu, "jm_dtp_start").Value = start;
            Get<DateTimePicker>(menu, "jm_dtp_stop").Value = stop;
            Call(menu, "jm_btn_Date_Click", null, EventArgs.Empty);
        }

        private static decimal Balance(string account)
        {
            return Convert.ToDecimal(Scalar("select Vurrentbalance1 from account where accountID='" + account + "'"));
        }

        private static string Today()
        {
            // Formatted the same way as the date columns of the grids.
            return DateTime.Now.ToString("yyyy-MM-dd");
        }
    }
}
