/*
 * Drives the category dialog, the report dialog's balance sheet and detail ledger pages, and the
 * main window's currency calculator by calling their event handlers directly, then reads trees,
 * grids, text boxes and the database. Each test gets its own FrmMain, created after the base class
 * has prepared the database. A dialog is handled by registering a step with OnDialog before the
 * click that opens it; DaKai wraps this for the toolbar and asserts that the step ran. Tree nodes
 * are found by their Tag (the category ID), grid rows are ticked by a name column, and combo
 * entries are picked by their display text. The texts the forms report collect in Messages and are
 * compared in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace lc.Tests
{
    /// <summary>
    /// The jobs of the main window's 收支类别 and 财务报表 buttons and of its 汇率计算 page: category
    /// maintenance, the balance sheet, the detail ledger with its account/category pickers and saved
    /// query schemes, printing, currency conversion and rate updates. Data as in ReportsTests (ShuJu).
    /// </summary>
    public class CategoryReportJobTests : JobBase
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test works on a fresh main
        /// window.
        /// </summary>
        private readonly FrmMain main;

        public CategoryReportJobTests()
        {
            // After JobBase has pointed the database at this class's temporary file.
            main = new FrmMain();
        }

        [Fact]
        public void Categories_AddSiblingAndChild_Rename_DeleteUnused()
        {
            DaKai("jm_tsbtn_SZType", f =>
            {
                Assert.IsType<FrmSZTypeWeiHu>(f);
                // A child of node 1 saved as 餐饮 receives ID 118, as the database check at the end
                // shows; the sibling 交通 added next to it becomes 119.
                YouJian(f, "1", "jm_cms_ziji");
                BaoCun(f, "餐饮");
                YouJian(f, "118", "jm_cms_tongji");
                BaoCun(f, "交通");
                // An unused category takes a child.
                YouJian(f, "118", "jm_cms_ziji");
                // The child ID is the parent ID with a two-digit suffix, so the first child of 118
                // is 11801.
                BaoCun(f, "午餐");
                // The update button acts on the selected node, so 119 is selected first; the save
                // that follows renames it instead of adding a node.
                Get<TreeView>(f, "jm_tv_szlb").SelectedNode = JieDian(f, "119");
                Call(f, "jm_tsbtn_Update_Click", null, EventArgs.Empty);
                BaoCun(f, "公交");
                Get<TreeView>(f, "jm_tv_szlb").SelectedNode = JieDian(f, "11801");
                // 11801 has no records, so it can be deleted; the asserts below show that 119
                // keeps its new name and 11801 is gone from the tree.
                Call(f, "jm_tsbtn_Delete_Click", null, EventArgs.Empty);
                Assert.Equal("公交", JieDian(f, "119").Text);
                Assert.Null(JieDian(f, "11801"));
            });
            // These are checked after the dialog has closed, so they read what was stored rather
            // than what the tree shows.
            Assert.Equal("餐饮", Scalar("select typeName from shouzhitype where typeID='118'"));
            Assert.Equal("公交", Scalar("select typeName from shouzhitype where typeID='119'"));
            Assert.Equal("0", Scalar("select count(*) from shouzhitype where typeID='11801'"));
        }

        [Fact]
        public void Categories_InUseSystemAndDuplicateName_AreRefused()
        {
            ShuJu.ChaRu();
            // The count taken before the four actions must equal the count after them, which
            // proves that none of the refused actions changed the table.
            string shu = Scalar("select count(*) from shouzhitype");
            DaKai("jm_tsbtn_SZType", f =>
            {
                // 101 is used by the inserted data, so both deleting it and adding a child under
                // it are refused; 114 is refused as a system category, and a sibling named 餐饮
                // beside 102 is refused as a duplicate.
                Get<TreeView>(f, "jm_tv_szlb").SelectedNode = JieDian(f, "101");
                Call(f, "jm_tsbtn_Delete_Click", null, EventArgs.Empty);
                YouJian(f, "101", "jm_cms_ziji");
                Get<TreeView>(f, "jm_tv_szlb").SelectedNode = JieDian(f, "114");
                Call(f, "jm_tsbtn_Delete_Click", null, EventArgs.Empty);
                YouJian(f, "102", "jm_cms_tongji");
                BaoCun(f, "餐饮");
            });
            // The four messages come in the same order as the four actions above.
            Assert.Equal(new[] { "收支类别已占用不可删除！", "收支类别已占用不可增加子级！", "系统默认类别不可删除！", "收支类别名称不能重复！" }, Messages);
            Assert.Equal(shu, Scalar("select count(*) from shouzhitype"));
        }

        [Fact]
        public void BalanceSheet_ShowsAssetsLiabilitiesAndNetAssets_AndPrints()
        {
            ShuJu.ChaRu();
            bool yulan = false;
            DaKai("jm_tsbtn_BaoBiao", f =>
            {
                UserControl zcfz = YeMian(f, "jm_tbPg_zcfz");
                DataGridView dgv = (DataGridView)zcfz.Controls["jm_dgv"];
                // 500 cash + 12,680 bank (2,000 + 100 USD at 6.8 + 10,000) + 3,000 asset + 400 claim
                Assert.Equal(16580m.ToString("N2"), ShuJu.Hang(dgv, "zcmc", "资产类").Cells["je"].Value);
                // This value is converted to decimal before the comparison, so the check does not
                // depend on how this one cell is formatted.
                Assert.Equal(12680m, Convert.ToDecimal(ShuJu.Hang(dgv, "zcmc", "    银行账户").Cells["je"].Value));
                // Names are indented by level: four spaces mark a group row and eight spaces an
                // account row.
                Assert.Equal(680m.ToString("N2"), ShuJu.Hang(dgv, "zcmc", "        美元卡").Cells["je"].Value);
                Assert.Null(ShuJu.Hang(dgv, "zcmc", "        信用卡"));
                Assert.Equal(300m.ToString("N2"), ShuJu.Hang(dgv, "zcmc", "    透支金额").Cells["je"].Value);
                Assert.Equal(1300m.ToString("N2"), ShuJu.Hang(dgv, "zcmc", "负债类").Cells["je"].Value);
                // 16,580 in assets minus 1,300 in liabilities gives 15,280.
                Assert.Equal(15280m.ToString("N2"), ShuJu.Hang(dgv, "zcmc", "净资产").Cells["je"].Value);
                // The handler is registered before the print click; it records whether the dialog
                // shown is a print preview whose title contains 资产负债表.
                OnDialog(p => yulan = p is PrintPreviewDialog && p.Text.Contains("资产负债表"));
                Call(zcfz, "jm_btn_dayin_Click", null, EventArgs.Empty);
            });
            Assert.True(yulan);
        }

        [Fact]
        public void DetailLedger_ForPickedAccountsAndCategories_StartAfterEndRefused()
        {
            ShuJu.ChaRu();
            DaKai("jm_tsbtn_BaoBiao", f =>
            {
                UserControl zhmx = YeMian(f, "jm_tbPg_zhmx");
                // The account picker opens on a double-click of the account box, so its step has
                // to be registered before that call.
                OnDialog(d =>
                {
                    Assert.IsType<Frm_BB_ZHXZ>(d);
                    GouXuan(d, "jm_dgv", "zhname", "zhdgvck", "钱包", "美元卡");
                    Call(d, "jmbtn_z_Click", null, EventArgs.Empty);
                });
                Call(zhmx, "jmtxt_zh_MouseDoubleClick", null, null);
                OnDialog(d =>
                {
                    Assert.IsType<Frm_BB_SZLB>(d);
                    GouXuan(d, "jm_dgv", "szlb", "zhdgvck", "餐饮", "转账");
                    Call(d, "jmbtn_z_Click", null, EventArgs.Empty);
                });
                Call(zhmx, "jmtxtbox_szlb_MouseDoubleClick", null, null);
                // The order of the accounts is not checked, so they are sorted first; the order of
                // the categories is checked exactly as the box shows it.
                Assert.Equal(new[] { "美元卡", "钱包" }, Get<Control>(zhmx, "jmtxt_zh").Text.Split(',').OrderBy(s => s));
                Assert.Equal(new[] { "转账", "餐饮" }, Get<Control>(zhmx, "jmtxtbox_szlb").Text.Split(','));

                DataGridView dgv = (DataGridView)zhmx.Controls["jm_dgv"];
                Get<DateTimePicker>(zhmx, "jm_dtTmPk_start").Value = new DateTime(2024, 5, 1);
                Get<DateTimePicker>(zhmx, "jm_dtTmPk_stop").Value = new DateTime(2024, 4, 30);
                // A start date after the end date is refused with a message and the grid stays
                // empty.
                Call(zhmx, "jm_btn_cx_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "开始日期不能大于结束日期!" }, Messages);
                Assert.Equal(0, dgv.Rows.Count);

                // Only the start date changes here; the end date stays at 30 April.
                Get<DateTimePicker>(zhmx, "jm_dtTmPk_start").Value = new DateTime(2024, 3, 1);
                Call(zhmx, "jm_btn_cx_Click", null, EventArgs.Empty);
                // 美元卡: 10 USD at 6.8; 钱包: 餐饮 100 and a transfer of 200; 交通 (April) not picked
                Assert.Equal("68.00", ShuJu.Hang(dgv, "rq", "2024-03-06").Cells["lcje"].Value);
                Assert.Equal("转账", ShuJu.Hang(dgv, "rq", "2024-03-07").Cells["zy"].Value);
                // The 钱包 block begins with its account row; three rows further down is its March
                // subtotal, 100 + 200 = 300.
                int qb = ShuJu.Hang(dgv, "zh", "钱包").Index;
                Assert.Equal("2024-03月小计：", dgv.Rows[qb + 3].Cells["rq"].Value);
                Assert.Equal("300.00", dgv.Rows[qb + 3].Cells["lcje"].Value);
                // The all-accounts block comes last, and its final row totals 68 + 300 = 368.
                Assert.Equal("全部账户", dgv.Rows[dgv.Rows.Count - 3].Cells["zh"].Value);
                Assert.Equal("368.00", dgv.Rows[dgv.Rows.Count - 1].Cells["lcje"].Value);

                // a range with no records leaves no earlier report on screen
                Get<DateTimePicker>(zhmx, "jm_dtTmPk_start").Value = new DateTime(2023, 1, 1);
                Get<DateTimePicker>(zhmx, "jm_dtTmPk_stop").Value = new DateTime(2023, 1, 31);
                Call(zhmx, "jm_btn_cx_Click", null, EventArgs.Empty);
                Assert.Equal(0, dgv.Rows.Count);
            });
        }

        [Fact]
        public void QueryScheme_SavedThenLoaded_RunsTheDetailLedger()
        {
            ShuJu.ChaRu();
            DaKai("jm_tsbtn_BaoBiao", f =>
            {
                UserControl zhmx = YeMian(f, "jm_tbPg_zhmx");
                // The first opening of the scheme dialog saves a scheme named 三月餐饮 for 1–31 March
                // with 餐饮 and 钱包.
                OnDialog(d =>
                {
                    Get<Control>(d, "jmtxt_BSFname").Text = "三月餐饮";
                    Get<DateTimePicker>(d, "jmdttm_BSFstartdate").Value = new DateTime(2024, 3, 1);
                    Get<DateTimePicker>(d, "jmdttm_BSFstopdate").Value = new DateTime(2024, 3, 31);
                    GouXuan(d, "jmdgv_szlb", "szlbdgv", "szlbdgvck", "餐饮");
                    GouXuan(d, "jmdgv_zh", "zhname", "zhdgvck", "钱包");
                    Call(d, "jmbtn_a_Click", null, EventArgs.Empty);
                });
                Call(zhmx, "jmbtn_sfasz_Click", null, EventArgs.Empty);
                // The second opening loads the saved scheme into the fields with a cell click,
                // selects its row and applies it to the ledger.
                OnDialog(d =>
                {
                    DataGridView fa = Get<DataGridView>(d, "jmdgv_falb");
                    Assert.Equal("三月餐饮", fa.Rows[0].Cells["BSFname"].Value);
                    Call(d, "jmdgv_falb_CellClick", fa, new DataGridViewCellEventArgs(0, 0));
                    Assert.Equal("三月餐饮", Get<Control>(d, "jmtxt_BSFname").Text);
                    fa.Rows[0].Selected = true;
                    Call(d, "jmbtn_q_Click", null, EventArgs.Empty);
                });
                Call(zhmx, "jmbtn_sfasz_Click", null, EventArgs.Empty);
                // The end date of the scheme is copied into the ledger's own picker.
                Assert.Equal(new DateTime(2024, 3, 31), Get<DateTimePicker>(zhmx, "jm_dtTmPk_stop").Value);
                DataGridView dgv = (DataGridView)zhmx.Controls["jm_dgv"];
                Assert.Equal("钱包", dgv.Rows[0].Cells["zh"].Value);
                Assert.Equal("餐饮", dgv.Rows[1].Cells["zy"].Value);
                Assert.Equal("100.00", dgv.Rows[1].Cells["lcje"].Value);
            });
        }

        [Fact]
        public void Calculator_ConvertsByTheRates_AndUpdatesThem()
        {
            JiSuanQi jsq = Get<JiSuanQi>(main, "jiSuanQi1");
            // The expected values are derived from the rates stored at run time, so the test does
            // not depend on the seeded numbers.
            decimal usd = Convert.ToDecimal(Scalar("select mrz from DataZDMX where name='美元'"));
            decimal eur = Convert.ToDecimal(Scalar("select mrz from DataZDMX where name='欧元'"));
            XuanZe(jsq, "jm_cbox_bizhong", "美元");
            Get<Control>(jsq, "jm_txt_ShuLiang").Text = "100";
            XuanZe(jsq, "jm_cbox_bizhongOne", "欧元");
            // The rate shown is the source rate divided by the target rate, to six decimals.
            Assert.Equal((usd / eur).ToString("N6"), Get<Control>(jsq, "jm_txt_HuiLv").Text);
            Call(jsq, "jm_btn_JiSuan_Click", null, EventArgs.Empty);
            // The amount is 100 times the six-decimal rate, rounded to two decimals and shown with
            // N4 formatting.
            Assert.Equal(decimal.Round(100 * Math.Round(usd / eur, 6), 2).ToString("N4"), Get<Control>(jsq, "jm_txt_DuiHuanSL").Text);

            string yuan = Path.GetTempFileName();
            // The rate source is a temporary UTF-8 file with one name=value line per currency.
            File.WriteAllText(yuan, "美元=7.0000\n欧元=8.0000\n", Encoding.UTF8);
            gy.UpDateHuiLv.HuiLvUrl = yuan;
            try
            {
                Call(jsq, "jmButton1_Click", null, EventArgs.Empty);
            }
            finally
            {
                // The source is cleared and the file deleted even if the update throws, so later
                // tests never read the removed file.
                gy.UpDateHuiLv.HuiLvUrl = null;
                File.Delete(yuan);
            }
            Assert.Equal(new[] { "更新成功!" }, Messages);
            Assert.Equal(7m, Convert.ToDecimal(Scalar("select mrz from DataZDMX where name='美元'")));
            XuanZe(jsq, "jm_cbox_bizhongOne", "欧元");
            // Picking 欧元 again refreshes the rate from the new values: 7 / 8 = 0.875.
            Assert.Equal(0.875m.ToString("N6"), Get<Control>(jsq, "jm_txt_HuiLv").Text);
        }

        /// <summary>
        /// Clicks a toolbar button of the main window (收支类别, 财务报表); the dialog it opens is handed to the step.
        /// </summary>
        private void DaKai(string anniu, Action<Form> step)
        {
            // The flag proves that the dialog actually opened and that the step ran to the end.
            bool zou = false;
            OnDialog(f =>
            {
                step(f);
                zou = true;
            });
            // The toolbar buttons share one handler, which is passed the named button as sender.
            Call(main, "jm_tsbtn_Click", Get<object>(main, anniu), EventArgs.Empty);
            Assert.True(zou);
        }

        /// <summary>
        /// Shows a report page and returns its report control.
        /// </summary>
        private static UserControl YeMian(Form f, string ye)
        {
            TabPage tp = Get<TabPage>(f, ye);
            Get<TabControl>(f, "jmTabControl1").SelectedTab = tp;
            // DoEvents processes the messages queued by the tab change before the page's first
            // control is read.
            Application.DoEvents();
            return (UserControl)tp.Controls[0];
        }

        /// <summary>
        /// Right click on a category node, then a button of the RightKey_sztype popup.
        /// </summary>
        private static void YouJian(Form f, string tag, string anniu)
        {
            TreeView tv = Get<TreeView>(f, "jm_tv_szlb");
            // A right-button click on the node makes the form open a RightKey_sztype popup.
            Call(f, "jm_tv_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(JieDian(f, tag), MouseButtons.Right, 1, 0, 0));
            // The newest open popup is taken, in case earlier ones are still listed.
            RightKey_sztype rk = Application.OpenForms.OfType<RightKey_sztype>().Last();
            Call(rk, "jm_cms_Click", Get<ToolStripButton>(rk, anniu), EventArgs.Empty);
        }

        /// <summary>
        /// Whether saving adds or renames depends on the action chosen before it, either a popup
        /// button or the update button.
        /// </summary>
        private static void BaoCun(Form f, string mingcheng)
        {
            Get<Control>(f, "jm_txt_name").Text = mingcheng;
            Call(f, "jm_tsbtn_save_Click", null, EventArgs.Empty);
        }

        private static TreeNode JieDian(Form f, string tag)
        {
            TreeView tv = Get<TreeView>(f, "jm_tv_szlb");
            tv.ExpandAll();
            return ZhaoJieDian(tv.Nodes, tag);
        }

        /// <summary>
        /// The search is depth-first and returns the first node whose Tag text matches, or null if
        /// none does; every node must have a Tag, because ToString is called on each one.
        /// </summary>
        private static TreeNode ZhaoJieDian(TreeNodeCollection nodes, string tag)
        {
            foreach (TreeNode tn in nodes)
            {
                TreeNode r = tn.Tag.ToString() == tag ? tn : ZhaoJieDian(tn.Nodes, tag);
                if (r != null)
                {
                    return r;
                }
            }
            return null;
        }

        /// <summary>
        /// Ticks the check cell of the grid rows whose name cell holds one of the names.
        /// </summary>
        private static void GouXuan(Form f, string grid, string mingLie, string gouLie, params string[] mingcheng)
        {
            DataGridView dgv = Get<DataGridView>(f, grid);
            // The grid opens with its first check cell in edit mode; a user's click ends that edit.
            dgv.EndEdit();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // A null name cell would throw here; matching rows are ticked, and rows already
                // ticked are never cleared.
                if (mingcheng.Contains(r.Cells[mingLie].Value.ToString()))
                {
                    r.Cells[gouLie].Value = true;
                }
            }
        }

        /// <summary>
        /// Picks an entry of a currency list as the user does (select, then close the drop-down).
        /// </summary>
        private static void XuanZe(JiSuanQi jsq, string lie, string mingcheng)
        {
            ComboBox cb = Get<ComboBox>(jsq, lie);
            // First throws if no entry shows the given text.
            cb.SelectedIndex = Enumerable.Range(0, cb.Items.Count).First(i => cb.GetItemText(cb.Items[i]) == mingcheng);
            // The handler name is built from the combo's name, so every combo used here needs a
            // matching _DropDownClosed handler.
            Call(jsq, lie + "_DropDownClosed", cb, EventArgs.Empty);
        }
    }
}
