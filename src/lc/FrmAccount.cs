/*
 * Creates one account record from a dialog made of labelled field panels. Load saves each field
 * panel's default label in its Tag, then fills the ID, owner, currency, date and category lists.
 * The categories are bound last so the category handler can lay out the fields through ZiDingYi,
 * which restores the saved defaults and then applies a custom category's field file. Saving checks
 * the inputs in order, inserts one row with SQLite parameters, writes a log entry and closes;
 * OnSaveDate reaches the same save path as the 保存 button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using gy;
using dal;
using Mono.Data.Sqlite;

namespace lc
{
    /// <summary>
    /// 新增账户：现金、银行卡、存折、信用卡和已启用的自定义账户类别
    /// </summary>
    public class FrmAccount : FormFather
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The field-file paths are appended to this folder directly, so each path must begin with
        /// its own separator.
        /// </summary>
        private string path = Application.StartupPath;
        /// <summary>
        /// 自定义类别 mxID 对应的字段文件（FrmZDYAccount.XML，按自定义类别的顺序）
        /// </summary>
        private Dictionary<string, string> leiXml = new Dictionary<string, string>();

        public FrmAccount()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 账户类别：内置类别和启用的自定义类别
        /// </summary>
        private void LeiBie()
        {
            // FillZD returns every category; the loop keeps the six built-in names unconditionally
            // and keeps custom ones only when beizhuone reads "True".
            zdmx = new DataZDMX();
            DataTable dt = zdmx.FillZD("账户类别", "", true);
            // Clone copies only the columns, so lb starts empty and receives rows through
            // ImportRow.
            DataTable lb = dt.Clone();
            int m = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string name = dt.Rows[i]["name"].ToString();
                if (name == "现金" || name == "银行卡活期" || name == "银行卡定期" || name == "活期存折" || name == "定期存折" || name == "信用卡")
                {
                    lb.ImportRow(dt.Rows[i]);
                    continue;
                }
                if (dt.Rows[i]["beizhuone"].ToString() == "True")
                {
                    lb.ImportRow(dt.Rows[i]);
                    leiXml[dt.Rows[i]["mxID"].ToString()] = FrmZDYAccount.XML[m];
                }
                // m counts every non-built-in category, enabled or not, so it stays the category's
                // position among the custom ones; for example, with custom A disabled and B
                // enabled, A only moves m to 1 and B maps to FrmZDYAccount.XML[1].
                m++;
            }
            // DisplayMember and ValueMember are set before DataSource so the list is bound by name
            // and mxID from the start; SelectedValue later supplies the mxID saved as accounttype.
            jm_cbox_leibie.DisplayMember = "name";
            jm_cbox_leibie.ValueMember = "mxID";
            jm_cbox_leibie.DataSource = lb;
        }

        private void UserFill()
        {
            us = new User();
            jm_cbox_owner.DataSource = us.UserFill("*", "");
            jm_cbox_owner.ValueMember = "bianhao";
            jm_cbox_owner.DisplayMember = "zsname";
        }

        private void bizhong()
        {
            zdmx = new DataZDMX();
            jm_cbox_bizhong.DataSource = zdmx.FillZD("币种", "", true);
            jm_cbox_bizhong.DisplayMember = "name";
            jm_cbox_bizhong.ValueMember = "mxID";
        }

        private void FrmAccount_Load(object sender, EventArgs e)
        {
            //各字段的默认标签，换回内置类别时恢复
            foreach (Control p in panel1.Controls)
            {
                // Only Panels whose names start with an upper-case P are field panels; panel2
                // fails this case-sensitive test, so its title is never saved, reset or hidden.
                // This capture must come before LeiBie, whose binding leads to the fields being
                // relabelled.
                if (p is Panel && p.Name.StartsWith("P"))
                {
                    p.Tag = p.Controls[0].Text;
                }
            }
            acc = new account();
            jm_txt_AccountID.Text = acc.AccountAutoID();
            UserFill();
            bizhong();
            // Uses the same yyyy-MM-dd pattern that the date box is given as ZFormat.
            jm_dtp_Date.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            LeiBie();
        }

        /// <summary>
        /// 自定义类别未开通时提示并退回现金；自定义类别按字段文件显示，信用卡显示透支额度
        /// </summary>
        private void jm_cbox_leibie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is a DataRowView because the list is bound to a DataTable; it is null
            // while nothing is selected.
            DataRowView dv = jm_cbox_leibie.SelectedItem as DataRowView;
            if (dv == null) return;
            string mx = dv["mxID"].ToString();
            // Only custom categories, those in leiXml, are gated: when CheckQX.GetGuoQi returns
            // true for 自定义账户, the prompt is shown and the selection moves back to the first item
            // instead of laying out the fields.
            if (leiXml.ContainsKey(mx) && CheckQX.GetGuoQi("自定义账户"))
            {
                Frm_viptishi frs = new Frm_viptishi();
                frs.ShowDialog();
                jm_cbox_leibie.SelectedIndex = 0;
                return;
            }
            // Built-in categories pass an empty file so only the defaults apply; the second
            // argument is true only for the category named 信用卡.
            ZiDingYi(leiXml.ContainsKey(mx) ? leiXml[mx] : "", dv["name"].ToString() == "信用卡");
        }

        /// <summary>
        /// 字段标签和显示：先恢复默认（透支额度只有信用卡有），自定义类别再按它的字段文件（FrmZDYAccount 所写）
        /// </summary>
        private void ZiDingYi(string xml, bool xinyong)
        {
            // Every tagged field panel gets its saved label back and is shown again, which undoes
            // whatever a previously chosen custom category changed.
            foreach (Control p in panel1.Controls)
            {
                if (p is Panel && p.Tag != null)
                {
                    p.Controls[0].Text = p.Tag.ToString();
                    p.Visible = true;
                }
            }
            // The overdraft and reminder panels are then shown only for 信用卡; a custom field file
            // may still show or hide them below.
            POverdraftlinit1.Visible = xinyong;
            PLinmitremind.Visible = xinyong;
            if (xml == "") return;
            // The root name is the part of the path between the first backslash and the next dot,
            // so "dir\Name.xml" gives "/Name"; the path must contain a backslash for index 1 to
            // exist.
            string root = "/" + xml.Split('\\')[1].Split('.')[0];
            // The root read returns a comma-separated list of panel names; the trailing comma is
            // trimmed so Split yields no empty last name, and an empty list leaves the defaults in
            // place.
            string _meizhi = XmlHelper.Read(path + xml, root, "").TrimEnd(',');
            if (_meizhi == "") return;
            foreach (string v in _meizhi.Split(','))
            {
                // Only direct children of panel1 are searched, and names with no matching panel
                // are skipped.
                Control[] p = panel1.Controls.Find(v, false);
                if (p.Length == 0) continue;
                p[0].Controls[0].Text = XmlHelper.Read(path + xml, root + "/Panel[@Pname='" + v + "']/Label", "Ltxt");
                // A panel stays visible only when VSB is exactly "True"; any other value, or a
                // missing one, hides it.
                p[0].Visible = XmlHelper.Read(path + xml, root + "/Panel[@Pname='" + v + "']/Visible", "VSB") == "True";
            }
        }

        /// <summary>
        /// 账户增加
        /// </summary>
        private void ZhangHuADD()
        {
            acc = new account();
            // All accounts are loaded first for the duplicate-name check below.
            DataTable account = acc.AccountFill("*", "");
            if (jm_txt_AccountName.Text == "")
            {
                MessageBox.Show("账户名称不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The comparison with every existing name is exact and case-sensitive, so a name with
            // extra surrounding spaces counts as different.
            for (int i = 0; i < account.Rows.Count; i++)
            {
                if (jm_txt_AccountName.Text == account.Rows[i]["account.accountname"].ToString())
                {
                    MessageBox.Show("账户名称已存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            if (jm_cbox_owner.Text == "")
            {
                MessageBox.Show("所有者不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When the owner list shows 更多…, the first owner is selected in its place and the save
            // continues with that owner.
            if (jm_cbox_owner.Text == "更多…")
            {
                jm_cbox_owner.SelectedIndex = 0;
            }
            // Empty, zero or negative amounts are refused and the box is reset to 0.00; text that
            // is not a number makes Convert.ToDecimal throw.
            if (jm_otxt_money.Text == "" || Convert.ToDecimal(jm_otxt_money.Text) <= 0)
            {
                MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_money.Text = "0.00";
                return;
            }
            // decimal.Round uses banker's rounding, so 12.345 is stored as 12.34 and 12.355 as
            // 12.36.
            decimal _decimal = decimal.Round(Convert.ToDecimal(jm_otxt_money.Text), 2);
            //透支额度和额度提醒只有信用卡有
            bool xinyong = jm_cbox_leibie.Text == "信用卡";
            // A blank overdraft box counts as 0, and so does any value entered while the category
            // is not 信用卡.
            decimal touzhi = xinyong && jm_otxt_touzhi.Text != "" ? decimal.Round(Convert.ToDecimal(jm_otxt_touzhi.Text), 2) : 0M;
            // @je fills both cunrunmoney and Vurrentbalance1, so a new account's current balance
            // starts equal to the amount entered; Vurrentbalance2 starts at 0.00, and the reminder
            // flag is "1" only for a checked 信用卡.
            if (DbHelper.Execute("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1,Vurrentbalance2,Overdraftlinit1,Linmitremind,beizhu) " +
                "values(@id,@lx,@mc,@rq,@cyr,@bz,@je,@je,'0.00',@tz,@tx,@sm)",
                new SqliteParameter("@id", jm_txt_AccountID.Text), new SqliteParameter("@lx", jm_cbox_leibie.SelectedValue.ToString()),
                new SqliteParameter("@mc", jm_txt_AccountName.Text), new SqliteParameter("@rq", jm_dtp_Date.Text),
                new SqliteParameter("@cyr", jm_cbox_owner.SelectedValue.ToString()), new SqliteParameter("@bz", jm_cbox_bizhong.SelectedValue.ToString()),
                new SqliteParameter("@je", _decimal), new SqliteParameter("@tz", touzhi),
                new SqliteParameter("@tx", xinyong && jm_chk_tixing.Checked ? "1" : "0"), new SqliteParameter("@sm", jm_txt_shuoming.Text)) > 0)
            {
                // Only a result above 0 from DbHelper.Execute marks the data saved, writes the log
                // entry and closes the form; otherwise the form stays open with no message.
                _isSaveData = true;
                RiZhiGuanLi.RiZhi("增加" + jm_cbox_leibie.Text + "账户");
                this.Close();
            }
        }

        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            ZhangHuADD();
        }

        private void jm_btn_Cecal_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public override void OnSaveDate()
        {
            base.OnSaveDate();
            // Goes through the OK handler, so every check in ZhangHuADD applies to this path too.
            jm_btn_OK_Click(jm_btn_OK, EventArgs.Empty);
        }

        private void jm_cbox_owner_DropDownClosed(object sender, EventArgs e)
        {
            // Picking 更多… clears the owner selection, opens the form named in RefFS.showForm, and
            // then reloads the owner list so entries added there appear.
            if (jm_cbox_owner.Text == "更多…")
            {
                jm_cbox_owner.SelectedIndex = -1;
                RefFS qx = new RefFS();
                qx.showForm("xtfw.dll", "xtfw.Frm_jiatingchengyuan");
                UserFill();
            }
        }

        private void jm_cbox_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler is attached only to the category and owner lists, where it marks every
            // key press handled; the currency list keeps its ordinary key handling.
            e.Handled = true;
        }

        private void jmjisuanqi_BeforCalcClick(object sender, JMControls.WizardClickEventArgs e)
        {
            // Attached to both amount boxes: when CheckQX.GetGuoQi returns true for the
            // calculator, the prompt is shown and the calculator click is cancelled.
            if (CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                Frm_viptishi frs = new Frm_viptishi();
                frs.ShowDialog();
                e.Cancel = true;
            }
        }

        JMControls.JMComboBox jm_cbox_leibie;
        JMControls.JMTextBox jm_txt_AccountID;
        JMControls.JMTextBox jm_txt_AccountName;
        JMControls.JMComboBox jm_cbox_owner;
        JMControls.JMComboBox jm_cbox_bizhong;
        JMControls.JMTextBox jm_dtp_Date;
        JMControls.JMTextNumCalc jm_otxt_money;
        JMControls.JMTextNumCalc jm_otxt_touzhi;
        JMControls.JMCheckBox jm_chk_tixing;
        JMControls.JMTextBox jm_txt_shuoming;
        JMControls.JMButton jm_btn_OK;
        JMControls.JMButton jm_btn_Cecal;
        System.Windows.Forms.Panel panel2;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Panel Paccounttype;
        System.Windows.Forms.Panel PaccountID;
        System.Windows.Forms.Panel Paccountname;
        System.Windows.Forms.Panel Pkaihudate;
        System.Windows.Forms.Panel Pholder;
        System.Windows.Forms.Panel Pbizhong;
        System.Windows.Forms.Panel PVurrentbalance1;
        System.Windows.Forms.Panel POverdraftlinit1;
        System.Windows.Forms.Panel PLinmitremind;
        System.Windows.Forms.Panel Pbeizhu;
        /// <summary>
        /// These helper objects are replaced with a new instance at each use rather than kept
        /// between calls.
        /// </summary>
        User us;
        account acc;
        DataZDMX zdmx;

        /// <summary>
        /// components is never assigned in this class, so only base.Dispose has work to do.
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
        /// 每个字段是一个面板（标签在前，控件在后），面板名即字段文件里的 Pname
        /// </summary>
        private void ZiDuan(System.Windows.Forms.Panel p, string name, string biaoqian, bool bitian, Control c, int x, int y, int tab)
        {
            // The label is added before the control, so Controls[0] of every field panel is its
            // label, which the Tag capture and ZiDingYi rely on; required fields get a red label.
            Label l = new Label();
            l.AutoSize = true;
            l.ForeColor = bitian ? System.Drawing.Color.Red : System.Drawing.Color.Black;
            l.Location = new System.Drawing.Point(0, 6);
            l.Text = biaoqian;
            c.Location = new System.Drawing.Point(78, 2);
            c.Size = new System.Drawing.Size(121, 21);
            c.TabIndex = 0;
            p.Controls.Add(l);
            p.Controls.Add(c);
            p.Location = new System.Drawing.Point(x, y);
            p.Name = name;
            p.Size = new System.Drawing.Size(205, 26);
            p.TabIndex = tab;
            panel1.Controls.Add(p);
        }

        /// <summary>
        /// The panel name passed to ZiDuan for each field is the Pname that a custom-category field
        /// file refers to. ZiDuan gives every panel 205×26 and every control 121×21, so the 说明
        /// panel and box are widened after that call.
        /// </summary>
        private void InitializeComponent()
        {
            jm_cbox_leibie = new JMControls.JMComboBox();
            jm_txt_AccountID = new JMControls.JMTextBox();
            jm_txt_AccountName = new JMControls.JMTextBox();
            jm_cbox_owner = new JMControls.JMComboBox();
            jm_cbox_bizhong = new JMControls.JMComboBox();
            jm_dtp_Date = new JMControls.JMTextBox();
            jm_otxt_money = new JMControls.JMTextNumCalc();
            jm_otxt_touzhi = new JMControls.JMTextNumCalc();
            jm_chk_tixing = new JMControls.JMCheckBox();
            jm_txt_shuoming = new JMControls.JMTextBox();
            jm_btn_OK = new JMControls.JMButton();
            jm_btn_Cecal = new JMControls.JMButton();
            panel2 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            Paccounttype = new System.Windows.Forms.Panel();
            PaccountID = new System.Windows.Forms.Panel();
            Paccountname = new System.Windows.Forms.Panel();
            Pkaihudate = new System.Windows.Forms.Panel();
            Pholder = new System.Windows.Forms.Panel();
            Pbizhong = new System.Windows.Forms.Panel();
            PVurrentbalance1 = new System.Windows.Forms.Panel();
            POverdraftlinit1 = new System.Windows.Forms.Panel();
            PLinmitremind = new System.Windows.Forms.Panel();
            Pbeizhu = new System.Windows.Forms.Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // jm_cbox_leibie
            // 
            jm_cbox_leibie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            jm_cbox_leibie.Name = "jm_cbox_leibie";
            jm_cbox_leibie.SelectedIndexChanged += new System.EventHandler(jm_cbox_leibie_SelectedIndexChanged);
            jm_cbox_leibie.KeyDown += new System.Windows.Forms.KeyEventHandler(jm_cbox_KeyDown);
            ZiDuan(Paccounttype, "Paccounttype", "账户类别", true, jm_cbox_leibie, 28, 60, 0);
            // 
            // jm_txt_AccountID
            // 
            jm_txt_AccountID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_txt_AccountID.Name = "jm_txt_AccountID";
            jm_txt_AccountID.ReadOnly = true;
            ZiDuan(PaccountID, "PaccountID", "账户编号", false, jm_txt_AccountID, 250, 60, 1);
            // 
            // jm_txt_AccountName
            // 
            jm_txt_AccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_txt_AccountName.MaxLen = 100;
            jm_txt_AccountName.Name = "jm_txt_AccountName";
            ZiDuan(Paccountname, "Paccountname", "账户名称", true, jm_txt_AccountName, 28, 92, 2);
            // 
            // jm_dtp_Date
            // 
            jm_dtp_Date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_dtp_Date.MaxLen = 30;
            jm_dtp_Date.Name = "jm_dtp_Date";
            jm_dtp_Date.ZDtype = JMControls.JMDataType.Date;
            jm_dtp_Date.ZFormat = "yyyy-MM-dd";
            ZiDuan(Pkaihudate, "Pkaihudate", "开户日期", false, jm_dtp_Date, 250, 92, 3);
            // 
            // jm_cbox_owner
            // 
            jm_cbox_owner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            jm_cbox_owner.Name = "jm_cbox_owner";
            jm_cbox_owner.DropDownClosed += new System.EventHandler(jm_cbox_owner_DropDownClosed);
            jm_cbox_owner.KeyDown += new System.Windows.Forms.KeyEventHandler(jm_cbox_KeyDown);
            ZiDuan(Pholder, "Pholder", "持有人", true, jm_cbox_owner, 28, 124, 4);
            // 
            // jm_cbox_bizhong
            // 
            jm_cbox_bizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            jm_cbox_bizhong.Name = "jm_cbox_bizhong";
            ZiDuan(Pbizhong, "Pbizhong", "币种", false, jm_cbox_bizhong, 250, 124, 5);
            // 
            // jm_otxt_money
            // 
            jm_otxt_money.Name = "jm_otxt_money";
            jm_otxt_money.ZBorderColor = System.Drawing.Color.FromArgb(51, 161, 224);
            jm_otxt_money.ZMedian = 2;
            jm_otxt_money.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(jmjisuanqi_BeforCalcClick);
            ZiDuan(PVurrentbalance1, "PVurrentbalance1", "金额", true, jm_otxt_money, 28, 156, 6);
            // 
            // jm_otxt_touzhi
            // 
            jm_otxt_touzhi.Name = "jm_otxt_touzhi";
            jm_otxt_touzhi.ZBorderColor = System.Drawing.Color.FromArgb(51, 161, 224);
            jm_otxt_touzhi.ZMedian = 2;
            jm_otxt_touzhi.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(jmjisuanqi_BeforCalcClick);
            ZiDuan(POverdraftlinit1, "POverdraftlinit1", "透支额度", false, jm_otxt_touzhi, 28, 188, 7);
            // 
            // jm_chk_tixing
            // 
            jm_chk_tixing.Name = "jm_chk_tixing";
            jm_chk_tixing.Text = "超出额度提醒";
            ZiDuan(PLinmitremind, "PLinmitremind", "额度提醒", false, jm_chk_tixing, 250, 188, 8);
            // 
            // jm_txt_shuoming
            // 
            jm_txt_shuoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_txt_shuoming.MaxLen = 255;
            jm_txt_shuoming.Name = "jm_txt_shuoming";
            ZiDuan(Pbeizhu, "Pbeizhu", "说明", false, jm_txt_shuoming, 28, 220, 9);
            Pbeizhu.Size = new System.Drawing.Size(427, 26);
            jm_txt_shuoming.Size = new System.Drawing.Size(344, 21);
            // 
            // jm_btn_OK
            // 
            jm_btn_OK.Location = new System.Drawing.Point(463, 70);
            jm_btn_OK.Name = "jm_btn_OK";
            jm_btn_OK.Size = new System.Drawing.Size(75, 26);
            jm_btn_OK.TabIndex = 11;
            jm_btn_OK.Text = "保存&s";
            jm_btn_OK.UseVisualStyleBackColor = true;
            jm_btn_OK.Click += new System.EventHandler(jm_btn_OK_Click);
            // 
            // jm_btn_Cecal
            // 
            jm_btn_Cecal.Location = new System.Drawing.Point(463, 111);
            jm_btn_Cecal.Name = "jm_btn_Cecal";
            jm_btn_Cecal.Size = new System.Drawing.Size(75, 26);
            jm_btn_Cecal.TabIndex = 12;
            jm_btn_Cecal.Text = "取消&e";
            jm_btn_Cecal.UseVisualStyleBackColor = true;
            jm_btn_Cecal.Click += new System.EventHandler(jm_btn_Cecal_Click);
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(216, 229, 241);
            panel2.Controls.Add(label2);
            panel2.Location = new System.Drawing.Point(0, 19);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(139, 25);
            panel2.TabIndex = 20;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(23, 1);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 24);
            label2.TabIndex = 0;
            label2.Text = "新增账户";
            // 
            // panel1
            // 
            panel1.Controls.Add(jm_btn_Cecal);
            panel1.Controls.Add(jm_btn_OK);
            panel1.Controls.Add(panel2);
            panel1.Size = new System.Drawing.Size(570, 292);
            // 
            // FrmAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 353);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户维护";
            this.ZHelpPaht = "doc.htm#_Toc304367323";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(FrmAccount_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
