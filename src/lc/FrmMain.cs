/*
 * Shows the account list and the income/expense list in two grids, each cleared and rebuilt by its
 * fill method when the form loads and when the selected tab changes. A right click on either grid
 * selects the row under the pointer and opens a popup menu placed by ShowMenu. The menu's callback
 * opens the matching dialog modally and then refills the grids. The toolbar buttons share one
 * handler that follows the same open-then-refill pattern. Handlers read rows back by the cell
 * names Column1 and Column3, which ties them to the column layout.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gy;
using JMControls;
using Mono.Data.Sqlite;

namespace lc
{
    /// <summary>
    /// 主窗口：账户列表、收支记录、取款和汇率计算页，以及债权债务、收支类别、财务报表入口
    /// </summary>
    public class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Accounts load before income records; both fills clear their grid first, so calling
            // this again only refreshes.
            AccountFill();
            IncomeFill();
        }

        #region ---账户---
        /// <summary>
        /// 绑定账户信息到dgv
        /// </summary>
        private void AccountFill()
        {
            // The grid is cleared before the query, so a null result leaves it empty rather than
            // showing stale rows.
            this.jm_dgv_Account.Rows.Clear();
            DataTable AccountDT = new dal.account().AccountFill("*", "");
            if (AccountDT == null)
            {
                return;
            }
            for (int i = 0; i < AccountDT.Rows.Count; i++)
            {
                DataRow dr = AccountDT.Rows[i];
                //受控账户不显示余额
                string yue = dr["kongzhi"].ToString() == "0" ? Convert.ToDecimal(dr["Vurrentbalance1"].ToString()).ToString("N2") : "*****";
                // Cell order must match the six columns added in InitializeComponent; the first
                // cell, accountID, is what the menu handler reads back as Column1.
                this.jm_dgv_Account.Rows.Add(dr["accountID"].ToString(), dr["DataZDMX.name"].ToString(), dr["account.accountname"].ToString(), dr["Users_1.zsname"].ToString(), dr["DataZDMX_1.name"].ToString(), yue);
            }
        }

        private void jm_dgv_Account_MouseClick(object sender, MouseEventArgs e)
        {
            // A click whose Y is smaller than ColumnHeadersHeight lands on the header band and is
            // ignored, as is any button other than the right one.
            if (e.Button != MouseButtons.Right || jm_dgv_Account.ColumnHeadersHeight > e.Y)
            { return; }
            DataGridView.HitTestInfo hit = jm_dgv_Account.HitTest(e.X, e.Y);
            // A click below the last row gives RowIndex -1, so the previous selection is kept and
            // the menu still opens.
            if (hit.RowIndex >= 0)
            {
                jm_dgv_Account.ClearSelection();
                jm_dgv_Account.Rows[hit.RowIndex].Selected = true;
            }
            welrofen.FrmZHContextMenuStrip fcms = new welrofen.FrmZHContextMenuStrip();
            fcms.MenueClike += new welrofen.FrmZHContextMenuStrip.ClikeEventHandel(Account_MenueClike);
            ShowMenu(fcms);
        }

        /// <summary>
        /// 账户菜单项事件
        /// </summary>
        private void Account_MenueClike(ClikeType _type, string _val1, string _val2, string _val3)
        {
            // Holds an empty string when nothing is selected; the add and print branches don't use
            // it, and the default branch refuses to act on it.
            string id = jm_dgv_Account.SelectedRows.Count > 0 ? jm_dgv_Account.SelectedRows[0].Cells["Column1"].Value.ToString() : "";
            switch (_type)
            {
                case ClikeType.toopAdd:
                    if (_val1 == "自定义账户" || _val1 == "账户管理")
                    {
                        // When CheckQX.GetGuoQi is true for these two items, Frm_viptishi is shown
                        // instead and the method returns before the grid refresh.
                        if (CheckQX.GetGuoQi(_val1))
                        {
                            new Frm_viptishi().ShowDialog();
                            return;
                        }
                        if (_val1 == "自定义账户")
                            new FrmZDYAccount().ShowDialog();
                        else
                            new FrmAccountGL_SZ().ShowDialog();
                    }
                    else
                    {
                        new FrmAccount().ShowDialog();
                    }
                    break;
                case ClikeType.toopPrint:
                    new PrintView().HeadSet(jm_dgv_Account, "账户列表");
                    // Printing changes no data, so it returns without refilling the grid.
                    return;
                default:
                    if (id == "")
                    {
                        MessageBox.Show("请选择账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Update and copy both open FrmCashAdd with different mode strings; copy also
                    // passes "复制增加" as the third argument.
                    if (_type == ClikeType.toopUpdate)
                        new FrmCashAdd("AccountUpdate", id, "").ShowDialog();
                    else if (_type == ClikeType.toopCopy)
                        new FrmCashAdd("AccountADD", id, "复制增加").ShowDialog();
                    else if (_type == ClikeType.toopHistory)
                        new FrmAccountHistoryRecord(id).ShowDialog();
                    else if (_type == ClikeType.toopDelete)
                        AccountDelete(id);
                    break;
            }
            // Reached after every dialog branch, so changes made in a dialog show at once.
            AccountFill();
        }

        /// <summary>
        /// 删除没有收支记录的账户
        /// </summary>
        private void AccountDelete(string id)
        {
            SqliteParameter p = new SqliteParameter("@id", id);
            // Deletion is refused while any income row references the account; Scalar's result is
            // compared as the string "0".
            if (dal.DbHelper.Scalar("select count(*) from income where account=@id", p) != "0")
            {
                MessageBox.Show("该账户已有收支记录，不能删除！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The delete runs only after a Yes answer, and the log entry is written only in that
            // case.
            if (MessageBox.Show("确定要删除该账户吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                dal.DbHelper.Execute("delete from account where accountID=@id", new SqliteParameter("@id", id));
                RiZhiGuanLi.RiZhi("删除账户");
            }
        }
        #endregion

        #region ---收支记录---
        private void IncomeFill()
        {
            this.jm_dgv_Income.Rows.Clear();
            // Hides records that VIEW_IncomeLHCX marks with kongzhi '2', plus any record sharing a
            // non-empty glID with such a record, so linked records disappear together; newest date
            // first, with ties broken by ID descending.
            DataTable dt = new dal.income().IncomeFill("*", "where ID not in (select ID from VIEW_IncomeLHCX where kongzhi='2' or glID in (select glID from VIEW_IncomeLHCX where kongzhi='2' and glID<>'')) order by incomedate desc,ID desc");
            if (dt == null)
            {
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                this.jm_dgv_Income.Rows.Add(dr["ID"].ToString(), dr["incomedate"].ToString(), dr["DataZDMX_1.name"].ToString(), dr["accountname"].ToString(), dr["typeName"].ToString(), Convert.ToDecimal(dr["incomemoney"]).ToString("N2"), Convert.ToDecimal(dr["expensemoney"]).ToString("N2"), dr["beizhu"].ToString());
            }
        }

        private void jm_dgv_Income_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || jm_dgv_Income.ColumnHeadersHeight > e.Y)
            { return; }
            DataGridView.HitTestInfo hit = jm_dgv_Income.HitTest(e.X, e.Y);
            // Unlike the account grid, right-clicking an already selected row keeps the whole
            // multi-selection, so a delete then covers every selected row.
            if (hit.RowIndex >= 0 && !jm_dgv_Income.Rows[hit.RowIndex].Selected)
            {
                jm_dgv_Income.ClearSelection();
                jm_dgv_Income.Rows[hit.RowIndex].Selected = true;
            }
            FrmYSContextMenuStrip fcms = new FrmYSContextMenuStrip();
            fcms.MenueClike += new FrmYSContextMenuStrip.ClikeEventHandel(Income_MenueClike);
            ShowMenu(fcms);
        }

        /// <summary>
        /// 收支记录菜单项事件
        /// </summary>
        private void Income_MenueClike(ClikeType _type, string _val1, string _val2, string _val3)
        {
            // Add and Print need no selection; every other item returns early when no row is
            // selected.
            if (_type == ClikeType.clike_Add)
            {
                new Frmincome("IncomeADD", "", false, "", "", "", false, false).ShowDialog();
            }
            else if (_type == ClikeType.clike_Print)
            {
                new PrintView().HeadSet(jm_dgv_Income, "收支记录");
                return;
            }
            else if (jm_dgv_Income.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (_type == ClikeType.clike_Edit)
            {
                //由生成该记录的窗口修改
                string id = jm_dgv_Income.SelectedRows[0].Cells["Column1"].Value.ToString();
                string ywlx = jm_dgv_Income.SelectedRows[0].Cells["Column3"].Value.ToString();
                // Column3 holds the business type; debt and withdrawal records are reopened in
                // their own forms, and everything else goes to Frmincome.
                if (ywlx == "债权" || ywlx == "债务")
                    new FrmDebtAdd("Update", id, "", false).ShowDialog();
                else if (ywlx == "取款")
                    new FrmQuKuanAdd("Update", id, false).ShowDialog();
                else
                    new Frmincome("IncomeUpdate", id, false, "", "", "", false, false).ShowDialog();
            }
            else if (_type == ClikeType.clike_Delete)
            {
                // The selected IDs are copied into a temporary one-column grid, so Frm_TiShi
                // receives only the IDs of all selected rows.
                JMDataGridView jm_dgv_yz = new JMDataGridView();
                jm_dgv_yz.Columns.Add("Column1", "Column1");
                foreach (DataGridViewRow r in jm_dgv_Income.SelectedRows)
                {
                    jm_dgv_yz.Rows.Add(r.Cells["Column1"].Value);
                }
                new Frm_TiShi(jm_dgv_yz, DRType.自定义查询).ShowDialog();
            }
            // Both grids are reloaded after an add, edit or delete.
            IncomeFill();
            AccountFill();
        }
        #endregion

        /// <summary>
        /// 菜单显示在鼠标位置，不超出屏幕
        /// </summary>
        private void ShowMenu(FrmMenue fcms)
        {
            fcms.Stype = ShowType.显示像上右上;
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            // Keeps the menu inside the primary working area: with an area 1920 wide, a menu 162
            // wide and the mouse at X 1850, X becomes min(1855, 1753) = 1753; Y is capped the same
            // way at height minus menu height.
            fcms.Location = new Point(Math.Min(MousePosition.X + 5, wa.Width - fcms.Width - 5), Math.Min(MousePosition.Y, wa.Height - fcms.Height));
            fcms.Show();
        }

        private void jm_tsbtn_Click(object sender, EventArgs e)
        {
            // All four toolbar buttons share this handler and are told apart by sender; any sender
            // not matched below opens Frm_baobiao.
            if (sender == jm_tsbtn_Debt)
                new FrmDebtAdd("ADD", "", "", false).ShowDialog();
            else if (sender == jm_tsbtn_HuanKuan)
            {
                //为选中的债权/债务记录还款（关联增加）
                string ywlx = jm_dgv_Income.SelectedRows.Count > 0 ? jm_dgv_Income.SelectedRows[0].Cells["Column3"].Value.ToString() : "";
                // A repayment needs a selected income row of type 债权 or 债务; with nothing selected,
                // ywlx is empty and the warning is shown.
                if (ywlx != "债权" && ywlx != "债务")
                {
                    MessageBox.Show("请在收支记录中选择债权或债务记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Passes the selected record's ID with a direction string: 债务 maps to "我向他人还款" and
                // anything else here (债权) to "他人向我还款".
                new FrmDebtAdd("ADD", jm_dgv_Income.SelectedRows[0].Cells["Column1"].Value.ToString(), ywlx == "债务" ? "我向他人还款" : "他人向我还款", false).ShowDialog();
            }
            else if (sender == jm_tsbtn_SZType)
                new FrmSZTypeWeiHu().ShowDialog();
            else
                new Frm_baobiao().ShowDialog();
            IncomeFill();
            AccountFill();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Debt;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_HuanKuan;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_SZType;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_BaoBiao;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// Handlers read cells by the names Column1 and Column3 given below, so columns may be
        /// relabelled but must keep those names.
        /// </summary>
        private JMControls.JMDataGridView jm_dgv_Account;
        private JMControls.JMDataGridView jm_dgv_Income;
        private QuKuanLV quKuanLV1;
        private JiSuanQi jiSuanQi1;

        /// <summary>
        /// Besides building the layout, this wires tabControl1.SelectedIndexChanged to
        /// FrmMain_Load, so every tab switch reloads both grids; MultiSelect is turned off only on
        /// the account grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Debt = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_HuanKuan = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_SZType = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_BaoBiao = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.jm_dgv_Account = new JMControls.JMDataGridView();
            this.jm_dgv_Income = new JMControls.JMDataGridView();
            this.quKuanLV1 = new QuKuanLV();
            this.jiSuanQi1 = new JiSuanQi();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_Account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_Income)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_Debt,
            this.jm_tsbtn_HuanKuan,
            this.jm_tsbtn_SZType,
            this.jm_tsbtn_BaoBiao});
            this.toolStrip1.Name = "toolStrip1";
            this.jm_tsbtn_Debt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Debt.Name = "jm_tsbtn_Debt";
            this.jm_tsbtn_Debt.Text = "债权债务";
            this.jm_tsbtn_Debt.Click += new System.EventHandler(this.jm_tsbtn_Click);
            this.jm_tsbtn_HuanKuan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_HuanKuan.Name = "jm_tsbtn_HuanKuan";
            this.jm_tsbtn_HuanKuan.Text = "还款";
            this.jm_tsbtn_HuanKuan.Click += new System.EventHandler(this.jm_tsbtn_Click);
            this.jm_tsbtn_SZType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_SZType.Name = "jm_tsbtn_SZType";
            this.jm_tsbtn_SZType.Text = "收支类别";
            this.jm_tsbtn_SZType.Click += new System.EventHandler(this.jm_tsbtn_Click);
            this.jm_tsbtn_BaoBiao.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_BaoBiao.Name = "jm_tsbtn_BaoBiao";
            this.jm_tsbtn_BaoBiao.Text = "财务报表";
            this.jm_tsbtn_BaoBiao.Click += new System.EventHandler(this.jm_tsbtn_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.FrmMain_Load);
            this.tabPage1.Controls.Add(this.jm_dgv_Account);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "账户";
            this.tabPage2.Controls.Add(this.jm_dgv_Income);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "收支记录";
            this.tabPage3.Controls.Add(this.quKuanLV1);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "取款";
            this.tabPage4.Controls.Add(this.jiSuanQi1);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "汇率计算";
            // 
            // jm_dgv_Account
            // 
            this.jm_dgv_Account.AllowUserToAddRows = false;
            this.jm_dgv_Account.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv_Account.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv_Account.ReadOnly = true;
            this.jm_dgv_Account.RowHeadersVisible = false;
            this.jm_dgv_Account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_Account.MultiSelect = false;
            this.jm_dgv_Account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jm_dgv_Account.Name = "jm_dgv_Account";
            this.jm_dgv_Account.Columns.Add("Column1", "编号");
            this.jm_dgv_Account.Columns.Add("Column2", "账户类别");
            this.jm_dgv_Account.Columns.Add("Column3", "账户名称");
            this.jm_dgv_Account.Columns.Add("Column4", "持有人");
            this.jm_dgv_Account.Columns.Add("Column5", "币种");
            this.jm_dgv_Account.Columns.Add("Column6", "余额");
            this.jm_dgv_Account.MouseClick += new System.Windows.Forms.MouseEventHandler(this.jm_dgv_Account_MouseClick);
            // 
            // jm_dgv_Income
            // 
            this.jm_dgv_Income.AllowUserToAddRows = false;
            this.jm_dgv_Income.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv_Income.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv_Income.ReadOnly = true;
            this.jm_dgv_Income.RowHeadersVisible = false;
            this.jm_dgv_Income.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_Income.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jm_dgv_Income.Name = "jm_dgv_Income";
            this.jm_dgv_Income.Columns.Add("Column1", "编号");
            this.jm_dgv_Income.Columns.Add("Column2", "日期");
            this.jm_dgv_Income.Columns.Add("Column3", "业务类型");
            this.jm_dgv_Income.Columns.Add("Column4", "账户");
            this.jm_dgv_Income.Columns.Add("Column5", "收支类别");
            this.jm_dgv_Income.Columns.Add("Column6", "收入");
            this.jm_dgv_Income.Columns.Add("Column7", "支出");
            this.jm_dgv_Income.Columns.Add("Column8", "备注");
            this.jm_dgv_Income.MouseClick += new System.Windows.Forms.MouseEventHandler(this.jm_dgv_Income_MouseClick);
            // 
            // quKuanLV1, jiSuanQi1
            // 
            this.quKuanLV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.quKuanLV1.Name = "QuKuanLV";
            this.jiSuanQi1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jiSuanQi1.Name = "JiSuanQi";
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个人理财";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.toolStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_Account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_Income)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
