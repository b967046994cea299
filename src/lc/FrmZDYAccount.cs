/*
 * Manages custom account categories through two linked grids. On load the left grid lists
 * categories from dal.DataZDMX, leaving out six built-in cash, bank-card, passbook and credit-card
 * types. Each row's position picks one file from XML, and the first enabled category's file fills
 * the right grid with its panel fields. Ticking a row enables the category: a trial setting can
 * cap this at two, and a row cannot be unticked while accounts use it. Renaming a category writes
 * the database and two labels in its file, and right-grid edits write labels and visibility flags
 * back. XMLIndex tells the right-grid handlers which file they are editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gy;
using System.IO;

namespace lc
{
    public class FrmZDYAccount : FormFather
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Startup folder; each XML entry begins with a backslash, so path + XML[0] gives the
        /// startup folder followed by \DaiKuan.xml.
        /// </summary>
        private string path = Application.StartupPath;
        /// <summary>
        /// 贷款，保险，消费，储值，证劵，电子虚拟，VIP/  7
        /// </summary>
        private int XMLIndex = 0;
        /// <summary>
        /// Indexed by left-grid row position, so the order of rows returned by the category query
        /// has to match this array's order.
        /// </summary>
        internal static string[] XML = { @"\DaiKuan.xml", @"\BaoXian.xml", @"\XiaoFei.xml", @"\ChuZhi.xml", @"\ZhengQuan.xml", @"\DianZiXuNi.xml", "\\VIP.xml" };

        /// <summary>
        /// Recreated before each use rather than kept between calls.
        /// </summary>
        private dal.DataZDMX zdmx;
        private dal.account acc;

        private Label label2;
        private Label label1;
        private DataGridView jm_dgv_AccountType;
        private DataGridView jm_dgv_XSLei;
        private Panel panel2;
        private Label label5;
        private Label label3;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewCheckBoxColumn Column10;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewCheckBoxColumn Column3;
        private DataGridViewLinkColumn Column4;

        public FrmZDYAccount()
        {
            this._isSaveData = true;
            InitializeComponent();
        }

        /// <summary>
        /// 自定义账户类别;
        /// </summary>
        private void AccountType()
        {
            zdmx = new dal.DataZDMX();
            DataTable dt = zdmx.FillZD("账户类别", "", true);
            if (dt == null) return;
            if (dt.Rows.Count < 1) return;
            int n = 0;
            int m = 0;
            bool loaded = false;
            //填充时不进入编辑（Mono 加行即开始编辑，结束编辑时把空的编辑值写回类别名）
            jm_dgv_AccountType.EditMode = DataGridViewEditMode.EditProgrammatically;
            jm_dgv_AccountType.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The six built-in categories are never shown, so row n of the grid is the n-th
                // remaining category, not the n-th table row.
                if (dt.Rows[i]["name"].ToString() != "现金" && dt.Rows[i]["name"].ToString() != "银行卡活期" && dt.Rows[i]["name"].ToString() != "银行卡定期" && dt.Rows[i]["name"].ToString() != "活期存折" && dt.Rows[i]["name"].ToString() != "定期存折" && dt.Rows[i]["name"].ToString() != "信用卡")
                {
                    jm_dgv_AccountType.Rows.Add(1);
                    jm_dgv_AccountType.Rows[n].Cells[0].Value = dt.Rows[i]["mxID"].ToString();
                    jm_dgv_AccountType.Rows[n].Cells[1].Value = dt.Rows[i]["name"].ToString();
                    if (dt.Rows[i]["beizhuone"].ToString() != "")
                    {
                        if (dt.Rows[i]["beizhuone"].ToString() == "True")
                        {
                            // Only the first enabled category's field list is loaded on open, and
                            // XMLIndex remembers which file the right grid is editing.
                            if (!loaded)
                            {
                                // Root element name comes from the file name: "\DaiKuan.xml"
                                // splits on '\' to "DaiKuan.xml", then on '.' to "DaiKuan", read
                                // as "/DaiKuan".
                                string root = XML[m];
                                root = root.Split('\\')[1];
                                root = root.Split('.')[0];
                                ReadXml(path + XML[m], "/" + root);
                                XMLIndex = m;
                                loaded = true;
                            }
                        }
                        // Stores a bool here but the string "False" in the other branch; the trial
                        // check lower-cases the value so both forms compare alike.
                        jm_dgv_AccountType.Rows[n].Cells[2].Value = dt.Rows[i]["beizhuone"].ToString() == "True";
                        // m advances for every shown row, exactly like n, so the row position and
                        // the XML index stay equal.
                        m++;
                    }
                    else
                    {
                        jm_dgv_AccountType.Rows[n].Cells[2].Value = "False";
                        m++;
                    }
                    jm_dgv_AccountType.Rows[n].Cells[3].Value = "编辑";
                    n++;
                }
            }
            // Commits any pending edit before editing on enter is switched back on.
            jm_dgv_AccountType.EndEdit();
            jm_dgv_AccountType.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// 读取备注显示字段
        /// </summary>
        private void ReadXml(string _Path, string _Zhi)
        {
            if (!File.Exists(_Path))
            {
                return;
            }
            // An absent or empty field list leaves the right grid showing whatever it held before.
            if (XmlHelper.Read(_Path, _Zhi, "") == "")
            {
                return;
            }
            string _meizhi = XmlHelper.Read(_Path, _Zhi, "");
            string[] vs;
            // The root value is a comma-separated list of panel names; "A,B,C," trims to "A,B,C"
            // and yields three rows.
            _meizhi = _meizhi.TrimEnd(',');
            vs = _meizhi.Split(',');
            jm_dgv_XSLei.EditMode = DataGridViewEditMode.EditProgrammatically;
            jm_dgv_XSLei.Rows.Clear();
            // Adds every row in one call so that rows can be filled by index below.
            jm_dgv_XSLei.Rows.Add(vs.Length);
            for (int i = 0; i < vs.Length; i++)
            {
                // Each panel contributes its Label's Ltxt, ZhuangTai's ZT and Visible's VSB
                // attributes; the panel name goes into the Tag so later writes can find the node
                // again.
                string _Col1 = XmlHelper.Read(_Path, _Zhi + "/Panel[@Pname='" + vs[i] + "']/Label", "Ltxt");
                string _Col2 = XmlHelper.Read(_Path, _Zhi + "/Panel[@Pname='" + vs[i] + "']/ZhuangTai", "ZT");
                string _Col3 = XmlHelper.Read(_Path, _Zhi + "/Panel[@Pname='" + vs[i] + "']/Visible", "VSB");
                jm_dgv_XSLei.Rows[i].Cells[0].Value = _Col1;
                jm_dgv_XSLei.Rows[i].Cells[0].Tag = vs[i];
                jm_dgv_XSLei.Rows[i].Cells[1].Value = _Col2;
                jm_dgv_XSLei.Rows[i].Cells[2].Value = _Col3 == "True";
                // The first seven fields are locked, so neither their label nor their visibility
                // can be changed.
                if (i < 7)
                {
                    jm_dgv_XSLei.Rows[i].ReadOnly = true;
                }
            }
            jm_dgv_XSLei.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// 抓取对应XML
        /// </summary>
        private void DYReadXml()
        {
            bool isOK = false;
            for (int i = 0; i < jm_dgv_AccountType.Rows.Count; i++)
            {
                // EditedFormattedValue includes a tick the user has just clicked but not yet
                // committed. The first ticked row wins.
                if (jm_dgv_AccountType.Rows[i].Cells[2].EditedFormattedValue.ToString() == "True")
                {
                    string root = XML[i];
                    root = root.Split('\\')[1];
                    root = root.Split('.')[0];
                    ReadXml(path + XML[i], "/" + root);
                    XMLIndex = i;
                    isOK = true;
                    break;
                }
            }
            // When no category is ticked, the right grid is emptied instead of keeping a stale
            // list.
            if (!isOK)
            {
                jm_dgv_XSLei.Rows.Clear();
            }
        }

        #region-----------------自定义账户类别
        /// <summary>
        /// 现金  银行卡活期 银行卡定期  活期存折  定期存折  信用卡 不能显示
        /// </summary>
        private void FrmZDYAccount_Load(object sender, EventArgs e)
        {
            //-----------自定义账户类别
            AccountType();
        }

        /// <summary>
        /// 自定义账户类别 
        /// </summary>
        private void jm_dgv_AccountType_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the column header row (index -1) is custom-painted; body cells keep default
            // drawing.
            if (e.RowIndex == -1)
            {
                using (SolidBrush brush = new SolidBrush(Color.White)) e.Graphics.FillRectangle(brush, e.CellBounds);
                using (Pen pen = new Pen(Color.FromArgb(255, 51, 168, 224))) e.Graphics.DrawLine(pen, new Point(e.CellBounds.Left, e.CellBounds.Bottom - 1), new Point(e.CellBounds.Right, e.CellBounds.Bottom - 1));
                // Background is left out of the parts, so the white fill and blue bottom line
                // drawn above stay visible.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 修改自定义账户
        /// </summary>
        private void jm_dgv_AccountType_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells are ignored. The row's hidden cell 0 holds the mxID used as the update
            // key.
            if (e.RowIndex < 0) return;
            zdmx = new dal.DataZDMX();
            // Single quotes are doubled so that a name such as O'Neil stays inside the SQL string
            // literal.
            zdmx.updateZDMX("name='" + jm_dgv_AccountType.Rows[e.RowIndex].Cells[1].Value.ToString().Replace("'", "''") + "'", jm_dgv_AccountType.Rows[e.RowIndex].Cells[0].Value.ToString());

            string root = XML[e.RowIndex];
            root = root.Split('\\')[1];
            root = root.Split('.')[0];

            string namePanel = "Paccountname";
            string moneyPanel = "PVurrentbalance1";
            // Panel names come from the Tags of the right grid's third and fifth rows when it is
            // loaded; otherwise fixed names are used.
            if (jm_dgv_XSLei.Rows.Count > 0)
            {
                namePanel = jm_dgv_XSLei.Rows[2].Cells[0].Tag.ToString();
                moneyPanel = jm_dgv_XSLei.Rows[4].Cells[0].Tag.ToString();
            }
            XmlHelper.Update(path + XML[e.RowIndex], root + "/Panel[@Pname='" + namePanel + "']/Label", "Ltxt", jm_dgv_AccountType.Rows[e.RowIndex].Cells[1].Value.ToString());
            // Renaming to "储值卡" sets the name label to "储值卡" and the amount label to "储值卡金额".
            XmlHelper.Update(path + XML[e.RowIndex], root + "/Panel[@Pname='" + moneyPanel + "']/Label", "Ltxt", jm_dgv_AccountType.Rows[e.RowIndex].Cells[1].Value.ToString() + "金额");

            // Reloads the right grid so that label changes written above become visible in it.
            if (jm_dgv_XSLei.Rows.Count > 0)
            {
                string listRoot = XML[XMLIndex];
                listRoot = listRoot.Split('\\')[1];
                listRoot = listRoot.Split('.')[0];
                ReadXml(path + XML[XMLIndex], "/" + listRoot);
            }
        }

        /// <summary>
        /// 添加应用
        /// </summary>
        private void jm_dgv_AccountType_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 2)
            {

                // A tick that has just been clicked is checked against the limits before anything
                // is saved.
                if (jm_dgv_AccountType.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString() == "True")
                {
                    Encryptor jia = new Encryptor();
                    dal.VIPxinxi VV = new dal.VIPxinxi();
                    string viplinshi = VV.selectstr("vipjishi", "");
                    // Missing settings count as "0"; stored values are decrypted before they are
                    // compared.
                    viplinshi = (String.IsNullOrEmpty(viplinshi)) ? "0" : jia.jiemi(viplinshi);
                    string shiyong = VV.selectstr("shiyong", "");
                    shiyong = (String.IsNullOrEmpty(shiyong)) ? "0" : jia.jiemi(shiyong);
                    // The cap applies only when the two settings read "0" and "1" respectively.
                    if (viplinshi == "0" && shiyong == "1")
                    {
                        int xh = 0;
                        for (int i = 0; i < jm_dgv_AccountType.Rows.Count; i++)
                        {
                            // The clicked row is excluded, so xh counts only the other enabled
                            // categories; with two already ticked, xh = 2 and the new tick is
                            // rejected.
                            if (jm_dgv_AccountType.Rows[i].Cells["Column3"].Value.ToString().ToLower() == "true" && e.RowIndex != i)
                            {
                                xh++;
                            }
                        }
                        if (xh >= 2)
                        {
                            // Reverts the tick and returns before the database update below, so
                            // nothing is saved.
                            jm_dgv_AccountType.Rows[e.RowIndex].Cells[2].Value = false;
                            MessageBox.Show("试用期只能选择两个自定义账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            jm_dgv_AccountType.RefreshEdit();
                            return;
                        }
                    }
                    // Shows the fields of the first ticked category, which may not be the row just
                    // clicked.
                    DYReadXml();
                }
                else
                {
                    acc = new dal.account();
                    // Accounts are matched on the category's mxID in accounttype; any match blocks
                    // unticking.
                    DataTable dt = acc.AccountFill("*", "where accounttype='" + jm_dgv_AccountType.Rows[e.RowIndex].Cells[0].Value.ToString() + "'");
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // Restores the tick and returns early, so the stored enabled flag is
                            // left unchanged.
                            jm_dgv_AccountType.Rows[e.RowIndex].Cells[2].Value = true;
                            MessageBox.Show("当前自定义类别下存在自定义账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            jm_dgv_AccountType.RefreshEdit();
                            return;
                        }
                    }

                    DYReadXml();
                }
                zdmx = new dal.DataZDMX();
                // Persists "True" or "False" into beizhuone, which AccountType reads back on the
                // next load.
                zdmx.updateZDMX("beizhuone='" + jm_dgv_AccountType.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString() + "'", jm_dgv_AccountType.Rows[e.RowIndex].Cells[0].Value.ToString());
            }
            else if (e.ColumnIndex == 3)
            {
                // The edit link works only for enabled rows; it makes that row's file the one the
                // right grid edits.
                if (jm_dgv_AccountType.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString() == "True")
                {
                    string root = XML[e.RowIndex];
                    root = root.Split('\\')[1];
                    root = root.Split('.')[0];
                    ReadXml(path + XML[e.RowIndex], "/" + root);
                    XMLIndex = e.RowIndex;
                }
            }
        }
        #endregion

        #region---------编辑设置
        /// <summary>
        /// 自定义账户字段修改   
        /// </summary>
        private void jm_dgv_XSLei_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Uses XMLIndex rather than a left-grid row, so it writes to whichever file the right
            // grid was last loaded from.
            if (e.RowIndex < 0) return;
            string root = XML[XMLIndex];
            root = root.Split('\\')[1];
            root = root.Split('.')[0];
            // Writes the new label into the file chosen by XMLIndex, found by the panel name in
            // Tag.
            XmlHelper.Update(path + XML[XMLIndex], root + "/Panel[@Pname='" + jm_dgv_XSLei.Rows[e.RowIndex].Cells[0].Tag.ToString() + "']/Label", "Ltxt", jm_dgv_XSLei.Rows[e.RowIndex].Cells[0].Value.ToString());
        }

        /// <summary>
        /// 自定义账户字段选择显示项目
        /// </summary>
        private void jm_dgv_XSLei_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the visibility column is written back; the value stored is "True" or "False",
            // which ReadXml compares against "True".
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 2)
            {
                string root = XML[XMLIndex];
                root = root.Split('\\')[1];
                root = root.Split('.')[0];
                // The panel node is found through the name stored in column 0's Tag by ReadXml.
                XmlHelper.Update(path + XML[XMLIndex], root + "/Panel[@Pname='" + jm_dgv_XSLei.Rows[e.RowIndex].Cells[0].Tag.ToString() + "']/Visible", "VSB", jm_dgv_XSLei.Rows[e.RowIndex].Cells[2].EditedFormattedValue.ToString());
            }
        }
        #endregion

        #region------------试用说明
        /// <summary>
        /// Hovering over the help label shows the instruction panel; moving away hides it again.
        /// </summary>
        private void label1_MouseEnter(object sender, EventArgs e)
        {
            panel2.Visible = true;
        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {
            panel2.Visible = false;
        }
        #endregion

        /// <summary>
        /// Disposes designer components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds both grids inside panel1. Left columns map to cells 0 to 3: hidden id, name of up
        /// to 10 characters, enabled tick and edit link. Right columns are label, read-only status
        /// and visibility tick.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            this.label1 = new Label();
            this.label2 = new Label();
            this.jm_dgv_AccountType = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewCheckBoxColumn();
            this.Column4 = new DataGridViewLinkColumn();
            this.jm_dgv_XSLei = new DataGridView();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.Column10 = new DataGridViewCheckBoxColumn();
            this.panel2 = new Panel();
            this.label5 = new Label();
            this.label3 = new Label();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.jm_dgv_AccountType)).BeginInit();
            ((ISupportInitialize)(this.jm_dgv_XSLei)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.jm_dgv_XSLei);
            this.panel1.Controls.Add(this.jm_dgv_AccountType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Size = new Size(717, 519);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.Firebrick;
            this.label1.Location = new Point(21, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(157, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "如何使用自定义字段？";
            this.label1.MouseLeave += new EventHandler(this.label1_MouseLeave);
            this.label1.MouseEnter += new EventHandler(this.label1_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(21, 35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(407, 132);
            this.label2.TabIndex = 1;
            this.label2.Text = "建议在创建自定义账户时把【当前余额】字段作为您的账户金额字段，因为\r\n\r\n只有它参与汇总和计算；如：您的储值账户当前金额、您的VIP会员卡余额、\r\n\r\n您的保单收益金额等等都是个人资产；\r\n\r\n\r\n已经应用的账户因金额数据的作用，这里不能撤销应用。\r\n\r\n\r\n自定义账户类别可修改，修改后右编辑区的字段随之也发生变化。";
            // 
            // jm_dgv_AccountType
            // 
            this.jm_dgv_AccountType.AllowUserToAddRows = false;
            this.jm_dgv_AccountType.AllowUserToDeleteRows = false;
            this.jm_dgv_AccountType.AllowUserToResizeColumns = false;
            this.jm_dgv_AccountType.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.jm_dgv_AccountType.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv_AccountType.BackgroundColor = Color.White;
            this.jm_dgv_AccountType.BorderStyle = BorderStyle.None;
            this.jm_dgv_AccountType.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.jm_dgv_AccountType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv_AccountType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv_AccountType.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = Color.White;
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.jm_dgv_AccountType.DefaultCellStyle = dataGridViewCellStyle3;
            this.jm_dgv_AccountType.EditMode = DataGridViewEditMode.EditOnEnter;
            this.jm_dgv_AccountType.GridColor = SystemColors.GradientActiveCaption;
            this.jm_dgv_AccountType.Location = new Point(21, 176);
            this.jm_dgv_AccountType.MultiSelect = false;
            this.jm_dgv_AccountType.Name = "jm_dgv_AccountType";
            this.jm_dgv_AccountType.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Black;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            this.jm_dgv_AccountType.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.jm_dgv_AccountType.RowHeadersVisible = false;
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            this.jm_dgv_AccountType.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.jm_dgv_AccountType.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.jm_dgv_AccountType.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
            this.jm_dgv_AccountType.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.jm_dgv_AccountType.RowTemplate.Height = 30;
            this.jm_dgv_AccountType.Size = new Size(345, 310);
            this.jm_dgv_AccountType.TabIndex = 8;
            this.jm_dgv_AccountType.CellMouseUp += new DataGridViewCellMouseEventHandler(this.jm_dgv_AccountType_CellMouseUp);
            this.jm_dgv_AccountType.CellEndEdit += new DataGridViewCellEventHandler(this.jm_dgv_AccountType_CellEndEdit);
            this.jm_dgv_AccountType.CellPainting += new DataGridViewCellPaintingEventHandler(this.jm_dgv_AccountType_CellPainting);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = Color.White;
            dataGridViewCellStyle6.SelectionForeColor = Color.Black;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column2.HeaderText = "账户类别";
            this.Column2.MaxInputLength = 10;
            this.Column2.Name = "Column2";
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 120;
            // 
            // Column3
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = Color.Black;
            dataGridViewCellStyle7.NullValue = false;
            dataGridViewCellStyle7.SelectionBackColor = Color.White;
            dataGridViewCellStyle7.SelectionForeColor = Color.Black;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle7;
            this.Column3.HeaderText = "添加应用";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Color.White;
            dataGridViewCellStyle8.SelectionForeColor = Color.Red;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle8;
            this.Column4.HeaderText = "操作";
            this.Column4.LinkColor = Color.Black;
            this.Column4.Name = "Column4";
            this.Column4.Resizable = DataGridViewTriState.True;
            this.Column4.VisitedLinkColor = Color.Black;
            // 
            // jm_dgv_XSLei
            // 
            this.jm_dgv_XSLei.AllowUserToAddRows = false;
            this.jm_dgv_XSLei.AllowUserToDeleteRows = false;
            this.jm_dgv_XSLei.AllowUserToResizeColumns = false;
            this.jm_dgv_XSLei.AllowUserToResizeRows = false;
            this.jm_dgv_XSLei.BackgroundColor = Color.White;
            this.jm_dgv_XSLei.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv_XSLei.Columns.AddRange(new DataGridViewColumn[] {
            this.Column8,
            this.Column9,
            this.Column10});
            this.jm_dgv_XSLei.Dock = DockStyle.Right;
            this.jm_dgv_XSLei.EditMode = DataGridViewEditMode.EditOnEnter;
            this.jm_dgv_XSLei.Location = new Point(437, 0);
            this.jm_dgv_XSLei.MultiSelect = false;
            this.jm_dgv_XSLei.Name = "jm_dgv_XSLei";
            this.jm_dgv_XSLei.RowHeadersVisible = false;
            this.jm_dgv_XSLei.RowTemplate.Height = 23;
            this.jm_dgv_XSLei.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_XSLei.Size = new Size(280, 519);
            this.jm_dgv_XSLei.TabIndex = 9;
            this.jm_dgv_XSLei.CellMouseUp += new DataGridViewCellMouseEventHandler(this.jm_dgv_XSLei_CellMouseUp);
            this.jm_dgv_XSLei.CellEndEdit += new DataGridViewCellEventHandler(this.jm_dgv_XSLei_CellEndEdit);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "字段名称";
            this.Column8.MaxInputLength = 10;
            this.Column8.Name = "Column8";
            this.Column8.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "状态";
            this.Column9.Name = "Column9";
            this.Column9.ReadOnly = true;
            this.Column9.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column9.Width = 70;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "应用选择";
            this.Column10.Name = "Column10";
            this.Column10.Width = 80;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Gainsboro;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new Point(21, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(398, 153);
            this.panel2.TabIndex = 296;
            this.panel2.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(17, 17);
            this.label5.Name = "label5";
            this.label5.Size = new Size(372, 117);
            this.label5.TabIndex = 293;
            this.label5.Text = "说明：\r\n\r\n1、选择要添加的自定义账户后面的复选框进行添加应用；\r\n\r\n2、选择对应自定义账户类别的“编辑”功能后，通过右侧编\r\n\r\n   辑区进行设置自定义账户维护界面显示内容；\r\n\r\n3、设置完成后，退出当前界面，即可对自定义账户进行操作。 ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = Color.Red;
            this.label3.Location = new Point(21, 493);
            this.label3.Name = "label3";
            this.label3.Size = new Size(307, 14);
            this.label3.TabIndex = 297;
            this.label3.Text = "注：添加应用未勾选时，不可进行编辑设置。";
            // 
            // FrmZDYAccount
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(721, 577);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZDYAccount";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "自定义账户";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new EventHandler(this.FrmZDYAccount_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.jm_dgv_AccountType)).EndInit();
            ((ISupportInitialize)(this.jm_dgv_XSLei)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
