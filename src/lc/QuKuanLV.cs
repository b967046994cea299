/*
 * Lists records whose DataZDMX_1.name is '取款' in a grid, with a record count and a running total.
 * Records can be filtered by a date range and shown either in each record's own currency or
 * converted to CNY by a per-record rate. The date range and display mode live in RiQi and XianShi,
 * whose setters save each change through DataQuery. On Load, WhereGet turns the saved values into
 * a SQL suffix kept in where and calls QuKuanFill. Every toolbar, radio-button and context-menu
 * action either rebuilds where or reuses it, then calls QuKuanFill so the grid, count and total
 * stay in step; edits pass through UpdateYZ first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using JMControls;
using gy;

namespace lc
{
    public partial class QuKuanLV : UCFather
    {
        private IContainer components = null;
        /// <summary>
        /// Filter suffix appended to the fixed query in QuKuanFill; it is either empty or starts
        /// with " and", so it can follow the closing parenthesis of the base condition.
        /// </summary>
        private string where = "";
        /// <summary>
        /// Data-access objects, replaced with new instances at the start of QuKuanFill and
        /// UpdateYZ.
        /// </summary>
        dal.income ince;
        dal.account acc;

        /// <summary>
        /// Display mode; WhereGet recognises "原始" and "本位币换算", and any other value leaves the radio
        /// buttons as the designer set them.
        /// </summary>
        string _XianShi;
        [QueryDT("XianShi")]
        public string XianShi
        {
            get { return _XianShi; }
            set
            {
                _XianShi = value;
                // Every assignment through the property is saved under this control's Name and the
                // key "XianShi"; writing _XianShi directly skips that.
                DataQuery.UpdateDataQ(this.Name, "XianShi", value, Application.StartupPath);
            }
        }

        /// <summary>
        /// Date range key; WhereGet matches "当日", "本周", "本月", "本年" and "全部", the same values
        /// jm_tsbtn_Ri_Click writes.
        /// </summary>
        string _RiQi;
        [QueryDT("RiQi")]
        public string RiQi
        {
            get { return _RiQi; }
            set
            {
                _RiQi = value;
                DataQuery.UpdateDataQ(this.Name, "RiQi", value, Application.StartupPath);
            }
        }

        /// <summary>
        /// Set to true once the FrmAccountGL dialog in UpdateYZ returns Yes, and passed as the
        /// third argument to FrmQuKuanAdd in update mode.
        /// </summary>
        bool SFYZ = false;
        /// <summary>
        /// The date button currently drawn in red, so the next date choice can restore it to the
        /// normal blue (0, 78, 152).
        /// </summary>
        ToolStripButton tool = null;

        public QuKuanLV()
        {
            InitializeComponent();
            // Called after InitializeComponent and before the Load event, which is when WhereGet
            // reads _XianShi and _RiQi.
            DataQuery.GetDataQ(this, Application.StartupPath);
            // Works on the grid created by InitializeComponent, so it must come after that call.
            LoadJMDataGridView.LoadJDGV(jm_dgv_QuKuan, Application.StartupPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region
        //判断时间
        private void WhereGet()
        {
            //显示
            switch (this._XianShi)
            {
                // Checked is set here, before QuKuanFill runs at the end, because QuKuanFill reads
                // jm_rb_YuanShi.Checked to choose the currency mode.
                case "原始":
                    this.jm_rb_YuanShi.Checked = true;
                    break;
                case "本位币换算":
                    this.jm_rb_BenWeiBi.Checked = true;
                    break;
                default:
                    break;
            }
            //日期范围
            if (!string.IsNullOrEmpty(this._RiQi))
            {

                // An empty or unknown _RiQi leaves where unchanged (empty on first load), so all
                // records are listed and no button is highlighted.
                switch (this._RiQi)
                {
                    // Dates are written into the SQL text as #yyyy-MM-dd# literals.
                    case "当日"://当日
                        where = " and incomedate=#" + DateTime.Now.ToString("yyyy-MM-dd") + "#";
                        jm_tsbtn_Ri.ForeColor = Color.Red;
                        tool = jm_tsbtn_Ri;
                        break;
                    case "本周":
                        //本周
                        int inum;
                        // DayOfWeek counts Sunday as 0, so weeks run Monday to Sunday: on a
                        // Wednesday (3) inum is 2, giving today-2 to today+4; on a Sunday inum is
                        // 6, giving today-6 to today.
                        if (System.Convert.ToInt32(DateTime.Now.DayOfWeek) == 0)
                        {
                            inum = 6;
                        }
                        else
                            inum = System.Convert.ToInt32(DateTime.Now.DayOfWeek) - 1;

                        string sDay = DateTime.Now.AddDays(-inum).ToString("yyyy-MM-dd");
                        string sDay2 = DateTime.Now.AddDays(6 - inum).ToString("yyyy-MM-dd");
                        where = " and incomedate between #" + sDay + "# and #" + sDay2 + "#";
                        jm_tsbtn_Zhou.ForeColor = Color.Red;
                        tool = jm_tsbtn_Zhou;
                        break;
                    // Year and month are compared separately, so the filter covers the whole
                    // calendar month of today.
                    case "本月":
                        //本月
                        where = " and year(incomedate)=" + DateTime.Now.Year + " and month(incomedate)=" + DateTime.Now.Month + "";
                        jm_tsbtn_Yue.ForeColor = Color.Red;
                        tool = jm_tsbtn_Yue;
                        break;
                    case "本年":
                        //本年
                        where = " and year(incomedate)=" + DateTime.Now.Year + "";
                        jm_tsbtn_Nian.ForeColor = Color.Red;
                        tool = jm_tsbtn_Nian;
                        break;
                    case "全部":
                        //全部
                        where = "";
                        jm_tsbtn_Quan.ForeColor = Color.Red;
                        tool = jm_tsbtn_Quan;
                        break;
                    default:
                        break;
                }
            }

            // Runs whether or not a range was matched, so the grid is always filled on load.
            QuKuanFill(where);
        }

        //取款查询
        private void QuKuanFill(string _zhi)
        {
            // Total, rows and count are reset before querying, so a refill or a null result never
            // shows values left over from the last fill.
            ince = new dal.income();
            acc = new dal.account();
            string Curre = "", money = "";
            jm_otxt_HeJi.Text = "0.00";
            jm_dgv_QuKuan.Rows.Clear();
            // The base condition keeps '取款' rows that either have no glID or whose glID is not
            // among VIEW_IncomeLHCX rows with kongzhi '2'; _zhi is appended after it and the
            // result is ordered by ID.
            DataTable dt_QuKuan = ince.IncomeFill("*", "where ((DataZDMX_1.name='取款' and glID not in (select glID from VIEW_IncomeLHCX where kongzhi='2')) or (DataZDMX_1.name='取款' and glID is null))" + _zhi + " order by ID");
            if (dt_QuKuan != null)
            {
                if (dt_QuKuan.Rows.Count > 0)
                {
                    // All rows are added at once and then filled by index, so grid row n matches
                    // table row n.
                    jm_dgv_QuKuan.Rows.Add(dt_QuKuan.Rows.Count);
                    jm_lb_BiShu.Text = "当前记录：" + dt_QuKuan.Rows.Count + "笔";
                    decimal _heji = 0.00M;
                    for (int rows = 0; rows < dt_QuKuan.Rows.Count; rows++)
                    {
                        jm_dgv_QuKuan.Rows[rows].Cells["Column1"].Value = dt_QuKuan.Rows[rows]["ID"].ToString();
                        jm_dgv_QuKuan.Rows[rows].Cells["Column2"].Value = Convert.ToDateTime(dt_QuKuan.Rows[rows]["incomedate"].ToString()).ToString("yyyy-MM-dd");
                        // A non-zero expensemoney fills the bank and account columns and uses that
                        // amount, with the bank name looked up per row through AccountZD;
                        // otherwise the account name goes to the destination column and
                        // incomemoney is used.
                        if (Convert.ToDecimal(dt_QuKuan.Rows[rows]["expensemoney"].ToString()) != 0)
                        {
                            jm_dgv_QuKuan.Rows[rows].Cells["Column3"].Value = acc.AccountZD("DataZDMX_3.name", "where accountID='" + dt_QuKuan.Rows[rows]["account"].ToString() + "'");
                            jm_dgv_QuKuan.Rows[rows].Cells["Column4"].Value = dt_QuKuan.Rows[rows]["accountname"].ToString();
                            money = Convert.ToDecimal(dt_QuKuan.Rows[rows]["expensemoney"].ToString()).ToString("N2");
                        }
                        else
                        {
                            jm_dgv_QuKuan.Rows[rows].Cells["Column5"].Value = dt_QuKuan.Rows[rows]["accountname"].ToString();
                            money = Convert.ToDecimal(dt_QuKuan.Rows[rows]["incomemoney"].ToString()).ToString("N2");
                        }
                        // Original mode labels the amount with the record's dqz value; otherwise
                        // the label is "CNY" and the amount is multiplied by beizhuone, so 100.00
                        // at a rate of 6.5 shows "CNY  650.00".
                        if (jm_rb_YuanShi.Checked)
                        {
                            Curre = dt_QuKuan.Rows[rows]["dqz"].ToString();
                        }
                        else
                        {
                            Curre = "CNY";
                            money = (Convert.ToDecimal(money) * Convert.ToDecimal(dt_QuKuan.Rows[rows]["beizhuone"].ToString())).ToString("N2");
                        }
                        jm_dgv_QuKuan.Rows[rows].Cells["Column6"].Value = Curre + "  " + money;
                        jm_dgv_QuKuan.Rows[rows].Cells["Column7"].Value = dt_QuKuan.Rows[rows]["zsname"].ToString();
                        jm_dgv_QuKuan.Rows[rows].Cells["Column8"].Value = dt_QuKuan.Rows[rows]["beizhu"].ToString();
                        // The total is summed from the formatted string parsed back to decimal, so
                        // it adds exactly the two-decimal amounts shown.
                        _heji = _heji + Convert.ToDecimal(money);
                    }
                    jm_otxt_HeJi.Text = _heji.ToString("N2");
                }
                else
                {
                    jm_lb_BiShu.Text = "当前记录：0笔";
                }
            }
            else
            {
                jm_lb_BiShu.Text = "当前记录：0笔";
            }

            // With the selection cleared after filling, Update and Delete warn that no record is
            // selected until the user picks a row.
            foreach (DataGridViewRow dvr in jm_dgv_QuKuan.Rows)
            {
                dvr.Selected = false;
            }
        }

        //删除
        private void QuKuanDelete()
        {
            if (jm_dgv_QuKuan.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要删除的记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Copies the selected rows into a detached grid whose columns are named Column1 to
                // ColumnN by position, matching jm_dgv_QuKuan's column names, and hands it to
                // Frm_TiShi; jm_dgv_QuKuan itself is not changed here, and callers refill it
                // afterwards.
                JMDataGridView jm_dgv_yz = new JMDataGridView();
                for (int coloum = 0; coloum < jm_dgv_QuKuan.Columns.Count; coloum++)
                {
                    jm_dgv_yz.Columns.Add("Column" + (coloum + 1).ToString(), "Column" + (coloum + 1).ToString());
                }
                jm_dgv_yz.Rows.Clear();
                jm_dgv_yz.Rows.Add(jm_dgv_QuKuan.SelectedRows.Count);
                for (int rows = 0; rows < jm_dgv_QuKuan.SelectedRows.Count; rows++)
                {
                    for (int column = 0; column < jm_dgv_QuKuan.Columns.Count; column++)
                    {
                        jm_dgv_yz.Rows[rows].Cells[column].Value = jm_dgv_QuKuan.SelectedRows[rows].Cells[column].Value;
                    }
                }
                Frm_TiShi FrmTiShi = new Frm_TiShi(jm_dgv_yz, DRType.自定义查询);
                FrmTiShi.ShowDialog();
                FrmTiShi.Dispose();
            }
        }
        #endregion

        #region 修改验证
        /// <summary>
        /// Returns true when the selected record may be edited. Callers check first that a row is
        /// selected, since SelectedRows[0] is read directly.
        /// </summary>
        private bool UpdateYZ()
        {
            acc = new dal.account();
            ince = new dal.income();
            string accid = ince.selectsz("account", "where ID='" + jm_dgv_QuKuan.SelectedRows[0].Cells["Column1"].Value.ToString() + "'");
            DataTable dt_acc = acc.AccountFill("*", "where accountID='" + accid + "'");
            // An account whose zhsyzt is "1" blocks the edit, first for the record's own account
            // and then for its linked record's account.
            if (dt_acc.Rows[0]["zhsyzt"].ToString() == "1")
            {
                MessageBox.Show("该取款记录账户已注销，无法修改记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                string glid = ince.selectsz("glID", "where ID='" + jm_dgv_QuKuan.SelectedRows[0].Cells["Column1"].Value.ToString() + "'");
                // ID<> excludes the record itself, so the lookup returns the other record that
                // shares its glID.
                string accid_glid = ince.selectsz("account", "where glID='" + glid + "' and ID<>'" + jm_dgv_QuKuan.SelectedRows[0].Cells["Column1"].Value.ToString() + "'");
                DataTable dt_acc_glid = acc.AccountFill("*", "where accountID='" + accid_glid + "'");
                if (dt_acc_glid.Rows[0]["zhsyzt"].ToString() == "1")
                {
                    MessageBox.Show("该取款相关联记录账户已注销，无法修改记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    // If either account's kongzhi is not "0", the edit needs extra clearance: when
                    // CheckQX.GetGuoQi returns true, Frm_viptishi is shown and the edit refused;
                    // otherwise FrmAccountGL must return Yes.
                    if (dt_acc.Rows[0]["kongzhi"].ToString() != "0" || dt_acc_glid.Rows[0]["kongzhi"].ToString() != "0")
                    {
                        if (CheckQX.GetGuoQi("账户管理"))
                        {
                            Frm_viptishi viptishi = new Frm_viptishi();
                            viptishi.ShowDialog();
                            return false;
                        }
                        else
                        {
                            FrmAccountGL frmgl = new FrmAccountGL(true);
                            if (frmgl.ShowDialog() == DialogResult.Yes)
                            {
                                // Recorded so the following FrmQuKuanAdd call receives that this
                                // check passed.
                                SFYZ = true;
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                    else
                        return true;
                }
            }
        }
        #endregion

        #region 事件
        private void QuKuanLV_Load(object sender, EventArgs e)
        {
            // Builds the initial filter from the saved settings and fills the grid.
            WhereGet();
        }

        //增加
        private void jm_tsbtn_Add_Click(object sender, EventArgs e)
        {
            // Refills afterwards with the current where, whether or not the dialog saved anything.
            FrmQuKuanAdd fqkAdd = new FrmQuKuanAdd("ADD", "", false);
            fqkAdd.ShowDialog();
            fqkAdd.Dispose();
            QuKuanFill(where);
        }

        //修改
        private void jm_tsbtn_Update_Click(object sender, EventArgs e)
        {
            if (jm_dgv_QuKuan.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要修改的记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (UpdateYZ())
                {
                    // Opens the edit form only after UpdateYZ passes, passing it the ID from
                    // hidden Column1 of the first selected row along with SFYZ.
                    FrmQuKuanAdd fqkAdd = new FrmQuKuanAdd("Update", jm_dgv_QuKuan.SelectedRows[0].Cells["Column1"].Value.ToString(), SFYZ);
                    fqkAdd.ShowDialog();
                    fqkAdd.Dispose();
                    QuKuanFill(where);
                }
            }
        }

        //删除
        private void jm_tsbtn_Delete_Click(object sender, EventArgs e)
        {
            // Refills after the confirmation dialog whatever its outcome.
            QuKuanDelete();
            QuKuanFill(where);
        }

        //根据时间查询
        private void jm_tsbtn_Ri_Click(object sender, EventArgs e)
        {
            int inum;
            // One handler serves all five date buttons, which are told apart by Name. The previous
            // button is reset first, so clicking the same button again resets it and then turns it
            // red again.
            if (tool != null)
            {
                tool.ForeColor = Color.FromArgb(0, 78, 152);
            }
            switch (((ToolStripButton)sender).Name)
            {
                case "jm_tsbtn_Ri"://当日 
                    // Assigning RiQi through the property saves the choice, so WhereGet restores
                    // it the next time the control loads.
                    RiQi = "当日";
                    where = " and incomedate=#" + DateTime.Now.ToString("yyyy-MM-dd") + "#";
                    jm_tsbtn_Ri.ForeColor = Color.Red;
                    QuKuanFill(where);
                    gy.RiZhiGuanLi.RiZhi("查询当天存款");
                    break;
                case "jm_tsbtn_Zhou"://本周

                    // Same Monday-to-Sunday calculation as in WhereGet.
                    if (System.Convert.ToInt32(DateTime.Now.DayOfWeek) == 0)
                    {
                        inum = 6;
                    }
                    else
                        inum = System.Convert.ToInt32(DateTime.Now.DayOfWeek) - 1;

                    string sDay = DateTime.Now.AddDays(-inum).ToString("yyyy-MM-dd");
                    string sDay2 = DateTime.Now.AddDays(6 - inum).ToString("yyyy-MM-dd");
                    RiQi = "本周";
                    where = " and incomedate between #" + sDay + "# and #" + sDay2 + "#";
                    jm_tsbtn_Zhou.ForeColor = Color.Red;
                    QuKuanFill(where);
                    gy.RiZhiGuanLi.RiZhi("查询本周存款");
                    break;
                case "jm_tsbtn_Yue"://本月
                    RiQi = "本月";
                    where = " and year(incomedate)=" + DateTime.Now.Year + " and month(incomedate)=" + DateTime.Now.Month + "";
                    jm_tsbtn_Yue.ForeColor = Color.Red;
                    QuKuanFill(where);
                    gy.RiZhiGuanLi.RiZhi("查询本月存款");
                    break;
                case "jm_tsbtn_Nian"://本年
                    RiQi = "本年";
                    where = " and year(incomedate)=" + DateTime.Now.Year + "";
                    jm_tsbtn_Nian.ForeColor = Color.Red;
                    QuKuanFill(where);
                    gy.RiZhiGuanLi.RiZhi("查询本年存款");
                    break;
                case "jm_tsbtn_Quan"://全部
                    RiQi = "全部";
                    where = "";
                    jm_tsbtn_Quan.ForeColor = Color.Red;
                    QuKuanFill(where);
                    gy.RiZhiGuanLi.RiZhi("查询全部存款");
                    break;
                default:
                    break;
            }
            // Stored after the switch so the next click or custom date range can restore this
            // button's colour.
            tool = sender as ToolStripButton;
        }
        #endregion

        private void jm_dgv_QuKuan_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks in the column-header band (Y above ColumnHeadersHeight) are ignored.
            if (jm_dgv_QuKuan.ColumnHeadersHeight > e.Y)
            { return; }
            if (e.Button == MouseButtons.Right)
            {
                // A new menu form is created on each right-click; its item events come back
                // through ContextMenu_MenueClike.
                FrmQKContextMenuStrip fcms = new FrmQKContextMenuStrip();
                //绑定菜单事件
                fcms.MenueClike += new FrmQKContextMenuStrip.ClikeEventHandel(ContextMenu_MenueClike);
                fcms.Stype = ShowType.显示像上右上;
                //菜单显示位置鼠标位置 
                Screen sc = Screen.PrimaryScreen;
                // The menu is placed 5 pixels right of the pointer and clamped to the primary
                // screen's working area: with an area 1040 pixels high, a menu 200 pixels high and
                // the pointer at Y 900, 1100 exceeds 1040, so Y becomes 840.
                int _locationX = MousePosition.X + 5;
                int _locationY = MousePosition.Y;
                if (fcms.Height + MousePosition.Y > sc.WorkingArea.Height)
                    _locationY = sc.WorkingArea.Height - fcms.Height;

                if (fcms.Width + MousePosition.X + 5 > sc.WorkingArea.Width)
                    _locationX = sc.WorkingArea.Width - fcms.Width - 5;

                fcms.Location = new Point(_locationX, _locationY);
                fcms.Show();
            }
        }

        //菜单菜单项事件
        private void ContextMenu_MenueClike(ClikeType _type, string _val1, string _val2, string _val3)
        {
            switch (_type)
            {
                // Add, Update and Delete follow the same steps as the toolbar handlers.
                case ClikeType.Add:
                    FrmQuKuanAdd fqkAdd = new FrmQuKuanAdd("ADD", "", false);
                    fqkAdd.ShowDialog();
                    fqkAdd.Dispose();
                    QuKuanFill(where);
                    break;
                case ClikeType.Update:
                    //修改
                    if (jm_dgv_QuKuan.SelectedRows.Count < 1)
                    {
                        MessageBox.Show("请选择要修改的记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        if (UpdateYZ())
                        {
                            FrmQuKuanAdd fqkAdd1 = new FrmQuKuanAdd("Update", jm_dgv_QuKuan.SelectedRows[0].Cells["Column1"].Value.ToString(), SFYZ);
                            fqkAdd1.ShowDialog();
                            fqkAdd1.Dispose();
                            QuKuanFill(where);
                        }
                    }
                    break;
                case ClikeType.Delete:
                    QuKuanDelete();
                    QuKuanFill(where);
                    break;
                case ClikeType.Print:
                    PrintView prv = new PrintView();
                    prv.HeadSet(jm_dgv_QuKuan, "取款列表");
                    break;
                case ClikeType.Date:
                    // _val1 and _val2 are parsed as the start and end dates; equal dates are
                    // accepted.
                    if (Convert.ToDateTime(_val1) > Convert.ToDateTime(_val2))
                    {
                        MessageBox.Show("开始日期不能大于结束日期！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // A custom range removes the red highlight but leaves RiQi unchanged, so
                        // the saved range, not this one, is what WhereGet restores on the next
                        // load.
                        if (tool != null)
                        {
                            tool.ForeColor = Color.FromArgb(0, 78, 152);
                        }
                        where = " and incomedate between #" + Convert.ToDateTime(_val1).ToShortDateString() + "# and #" + Convert.ToDateTime(_val2).ToShortDateString() + "#";
                        QuKuanFill(where);
                    }
                    break;
                default:
                    break;
            }

        }

        //原始、本位币显示方式
        private void jm_rb_YuanShi_Click(object sender, EventArgs e)
        {
            // Shared by both radio buttons; XianShi is saved through its setter and the grid is
            // refilled with the current where, since QuKuanFill reads the radio state for each
            // row.
            switch (((JMRadioButton)sender).Name)
            {
                case "jm_rb_YuanShi":
                    XianShi = "原始";
                    this.jm_rb_YuanShi.Checked = true;
                    break;
                case "jm_rb_BenWeiBi":
                    XianShi = "本位币换算";
                    this.jm_rb_BenWeiBi.Checked = true;
                    break;
                default:
                    break;
            }
            QuKuanFill(where);
        }

    }
}
