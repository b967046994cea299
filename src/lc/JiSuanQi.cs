/*
 * A WinForms user control converts an amount of one currency into another using rates stored in a
 * dictionary table. The constructor fills the source-currency list, and choosing a source reloads
 * the target list with every other currency and resets the rate. Choosing a target fills the rate
 * from the stored per-currency values, and the user can still edit that rate. The calculate button
 * then multiplies the amount by the rate. A separate button refreshes the stored rates and reports
 * the result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using JMControls;
using gy;

namespace lc
{
    public class JiSuanQi : UCFather
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private JMControls.JMTextBox jm_txt_ShuLiang;
        private JMControls.JMComboBox jm_cbox_bizhong;
        private JMControls.JMButton jm_btn_JiSuan;
        private JMControls.JMComboBox jm_cbox_bizhongOne;
        private JMControls.JMButton jm_btn_ChongZhi;
        private JMControls.JMButton jmButton1;
        private JMControls.JMTextNumCalc jm_txt_HuiLv;
        private JMControls.JMTextNumCalc jm_txt_DuiHuanSL;
        private System.ComponentModel.IContainer components = null;

        dal.DataZDMX zdmx;
        public JiSuanQi()
        {
            InitializeComponent();
            BiZhong();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jm_btn_ChongZhi = new JMControls.JMButton();
            this.jm_btn_JiSuan = new JMControls.JMButton();
            this.jm_cbox_bizhongOne = new JMControls.JMComboBox();
            this.jm_cbox_bizhong = new JMControls.JMComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.jm_txt_ShuLiang = new JMControls.JMTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.jmButton1 = new JMControls.JMButton();
            this.jm_txt_HuiLv = new JMControls.JMTextNumCalc();
            this.jm_txt_DuiHuanSL = new JMControls.JMTextNumCalc();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.jm_txt_HuiLv);
            this.groupBox1.Controls.Add(this.jm_btn_ChongZhi);
            this.groupBox1.Controls.Add(this.jm_btn_JiSuan);
            this.groupBox1.Controls.Add(this.jm_cbox_bizhongOne);
            this.groupBox1.Controls.Add(this.jm_cbox_bizhong);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.jm_txt_ShuLiang);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(244, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(366, 222);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // jm_btn_ChongZhi
            // 
            this.jm_btn_ChongZhi.Location = new System.Drawing.Point(269, 183);
            this.jm_btn_ChongZhi.Name = "jm_btn_ChongZhi";
            this.jm_btn_ChongZhi.Size = new System.Drawing.Size(65, 25);
            this.jm_btn_ChongZhi.TabIndex = 6;
            this.jm_btn_ChongZhi.Text = "重置";
            this.jm_btn_ChongZhi.UseVisualStyleBackColor = true;
            this.jm_btn_ChongZhi.Click += new System.EventHandler(this.jm_btn_ChongZhi_Click);
            // 
            // jm_btn_JiSuan
            // 
            this.jm_btn_JiSuan.Location = new System.Drawing.Point(195, 183);
            this.jm_btn_JiSuan.Name = "jm_btn_JiSuan";
            this.jm_btn_JiSuan.Size = new System.Drawing.Size(65, 25);
            this.jm_btn_JiSuan.TabIndex = 5;
            this.jm_btn_JiSuan.Text = "计算";
            this.jm_btn_JiSuan.UseVisualStyleBackColor = true;
            this.jm_btn_JiSuan.Click += new System.EventHandler(this.jm_btn_JiSuan_Click);
            // 
            // jm_cbox_bizhongOne
            // 
            this.jm_cbox_bizhongOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_bizhongOne.FormattingEnabled = true;
            this.jm_cbox_bizhongOne.Location = new System.Drawing.Point(195, 101);
            this.jm_cbox_bizhongOne.Name = "jm_cbox_bizhongOne";
            this.jm_cbox_bizhongOne.Size = new System.Drawing.Size(139, 20);
            this.jm_cbox_bizhongOne.TabIndex = 3;
            this.jm_cbox_bizhongOne.DropDownClosed += new System.EventHandler(this.jm_cbox_bizhongOne_DropDownClosed);
            // 
            // jm_cbox_bizhong
            // 
            this.jm_cbox_bizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_bizhong.FormattingEnabled = true;
            this.jm_cbox_bizhong.Location = new System.Drawing.Point(195, 24);
            this.jm_cbox_bizhong.Name = "jm_cbox_bizhong";
            this.jm_cbox_bizhong.Size = new System.Drawing.Size(139, 20);
            this.jm_cbox_bizhong.TabIndex = 1;
            this.jm_cbox_bizhong.DropDownClosed += new System.EventHandler(this.jm_cbox_bizhong_DropDownClosed);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(100, 143);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "汇率";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(40, 30);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 12);
            this.label9.TabIndex = 4;
            this.label9.Text = "现持有货币种类";
            // 
            // jm_txt_ShuLiang
            // 
            this.jm_txt_ShuLiang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_ShuLiang.Location = new System.Drawing.Point(195, 62);
            this.jm_txt_ShuLiang.MaxLen = 30;
            this.jm_txt_ShuLiang.MaxLength = 14;
            this.jm_txt_ShuLiang.Name = "jm_txt_ShuLiang";
            this.jm_txt_ShuLiang.Size = new System.Drawing.Size(139, 21);
            this.jm_txt_ShuLiang.TabIndex = 2;
            this.jm_txt_ShuLiang.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_txt_ShuLiang.ZEmptyTextTip = "";
            this.jm_txt_ShuLiang.ZFormat = "yyyy-MM-dd";
            this.jm_txt_ShuLiang.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jm_txt_ShuLiang_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F);
            this.label7.Location = new System.Drawing.Point(40, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "欲兑换货币种类";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F);
            this.label8.Location = new System.Drawing.Point(40, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "现持有货币数量";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.jm_txt_DuiHuanSL);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(244, 358);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(366, 54);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(28, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "可兑换货币的数量";
            // 
            // jmButton1
            // 
            this.jmButton1.Location = new System.Drawing.Point(513, 432);
            this.jmButton1.Name = "jmButton1";
            this.jmButton1.Size = new System.Drawing.Size(65, 25);
            this.jmButton1.TabIndex = 9;
            this.jmButton1.Text = "更新汇率";
            this.jmButton1.UseVisualStyleBackColor = true;
            this.jmButton1.Click += new System.EventHandler(this.jmButton1_Click);
            this.jmButton1.Leave += new System.EventHandler(this.jmButton1_Leave);
            // 
            // jm_txt_HuiLv
            // 
            this.jm_txt_HuiLv.Location = new System.Drawing.Point(195, 137);
            this.jm_txt_HuiLv.Name = "jm_txt_HuiLv";
            this.jm_txt_HuiLv.ReadOnly = false;
            this.jm_txt_HuiLv.Size = new System.Drawing.Size(139, 21);
            this.jm_txt_HuiLv.TabIndex = 4;
            this.jm_txt_HuiLv.ZMedian = 2;
            // 
            // jm_txt_DuiHuanSL
            // 
            this.jm_txt_DuiHuanSL.Location = new System.Drawing.Point(195, 18);
            this.jm_txt_DuiHuanSL.Name = "jm_txt_DuiHuanSL";
            this.jm_txt_DuiHuanSL.ReadOnly = false;
            this.jm_txt_DuiHuanSL.Size = new System.Drawing.Size(139, 21);
            this.jm_txt_DuiHuanSL.TabIndex = 8;
            this.jm_txt_DuiHuanSL.ZMedian = 2;
            // 
            // JiSuanQi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.jmButton1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "JiSuanQi";
            this.Size = new System.Drawing.Size(853, 547);
            this.Load += new System.EventHandler(this.JiSuanQi_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #region 币种
        //币种
        private void BiZhong()
        {
            zdmx = new dal.DataZDMX();
            jm_cbox_bizhong.DataSource = zdmx.FillZD("币种", "", true);
            jm_cbox_bizhong.DisplayMember = "name";
            jm_cbox_bizhong.ValueMember = "mxID";

            // Setting DataSource selects the first row, so the target list is first built without
            // that currency; the selection is then cleared so the user must pick a source
            // explicitly.
            BiZhongOne(jm_cbox_bizhong.SelectedValue.ToString());

            jm_cbox_bizhong.SelectedIndex = -1;
        }
        //查询对应的兑换的其他币种
        private void BiZhongOne(string _zhi)
        {
            // Single quotes are doubled so the id can sit inside the filter text, which removes
            // the chosen source currency from the target choices.
            jm_cbox_bizhongOne.DataSource = zdmx.FillZD("币种", " and mxID<>'" + (_zhi ?? "").Replace("'", "''") + "'", true);
            jm_cbox_bizhongOne.DisplayMember = "name";
            jm_cbox_bizhongOne.ValueMember = "mxID";
            jm_cbox_bizhongOne.SelectedIndex = -1;
        }
        #endregion

        //计算汇率
        private decimal JinEHS(decimal _jine, string _bz1, string _bz2)
        {
            // Converts through 人民币 as the base with factor 1. The amount is multiplied by the
            // source's mrz and divided by the target's mrz, both looked up by display name. For
            // example, a source mrz of 6.5 with target 人民币 gives 1 × 6.5 = 6.5, and the reverse
            // gives 1 / 6.5 ≈ 0.153846.
            zdmx = new dal.DataZDMX();

            //币种比例
            decimal jine = _jine;
            if (_bz1 != "人民币")
            {
                jine *= Convert.ToDecimal(zdmx.GetName(@"DataZDMX.mrz", "where DataZDMX.name='" + (_bz1 ?? "").Replace("'", "''") + "'"));
            }
            if (_bz2 != "人民币")
            {
                jine /= Convert.ToDecimal(zdmx.GetName(@"DataZDMX.mrz", "where DataZDMX.name='" + (_bz2 ?? "").Replace("'", "''") + "'"));
            }
            return jine;
        }
        private void jmButton1_Click(object sender, EventArgs e)
        {
            // GetHuiLv's boolean result only selects which message is shown.
            if (UpDateHuiLv.GetHuiLv())
                MessageBox.Show("更新成功!");
            else
                MessageBox.Show("更新失败!");
        }

        private void jm_cbox_bizhong_DropDownClosed(object sender, EventArgs e)
        {
            if (jm_cbox_bizhong.Text != "")
            {
                BiZhongOne(jm_cbox_bizhong.SelectedValue.ToString());
                // The target list was just rebuilt with no selection, so an earlier rate would no
                // longer match any pair.
                jm_txt_HuiLv.Text = "0.000000";
            }
        }

        private void jm_cbox_bizhongOne_DropDownClosed(object sender, EventArgs e)
        {
            if (jm_cbox_bizhongOne.Text != "")
            {
                // Passes display texts rather than ids because JinEHS matches on name; the result
                // is the rate for one unit, shown to six decimals.
                jm_txt_HuiLv.Text = JinEHS(1.00m, jm_cbox_bizhong.Text, jm_cbox_bizhongOne.Text).ToString("N6");
            }
        }

        private void jm_btn_JiSuan_Click(object sender, EventArgs e)
        {
            try
            {                
                if (jm_cbox_bizhong.Text == "")
                {
                    MessageBox.Show("请选择现持有货币种类！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A non-numeric text makes Convert.ToDecimal throw, and the catch below shows that
                // message instead.
                if (jm_txt_ShuLiang.Text == "" || Convert.ToDecimal(jm_txt_ShuLiang.Text) == 0)
                {
                    MessageBox.Show("请输入现持有货币数量！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (jm_cbox_bizhongOne.Text == "")
                {
                    MessageBox.Show("请选择欲兑换货币种类！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (jm_txt_HuiLv.Text == "" || Convert.ToDecimal(jm_txt_HuiLv.Text) == 0)
                {
                    jm_txt_HuiLv.Text = "0.000000";
                    MessageBox.Show("请输入汇率！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The product is rounded to two places and then shown with four, so 3 × 0.153846 =
                // 0.461538 becomes 0.46 and is displayed as "0.4600".
                decimal jine = decimal.Round(Convert.ToDecimal(jm_txt_ShuLiang.Text) * Convert.ToDecimal(jm_txt_HuiLv.Text), 2);
                jm_txt_DuiHuanSL.Text = jine.ToString("N4");
                // The log entry is written only when every check has passed and a result was
                // shown.
                RiZhiGuanLi.RiZhi("汇率计算");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void jm_btn_ChongZhi_Click(object sender, EventArgs e)
        {
            // Only the text boxes are reset; both currency selections stay as they are.
            jm_txt_ShuLiang.Text = "0";
            jm_txt_HuiLv.Text = "0.0000";
            jm_txt_DuiHuanSL.Text = "0.0000";
        }

        private void jm_txt_ShuLiang_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (char 8) are accepted, so a typed amount is a whole
            // number.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void JiSuanQi_Load(object sender, EventArgs e)
        {
            jm_cbox_bizhong.Focus();
        }

        private void jmButton1_Leave(object sender, EventArgs e)
        {
            // Focus returns to the source list after the update button, as it does on load.
            jm_cbox_bizhong.Focus();
        }

    }
}
