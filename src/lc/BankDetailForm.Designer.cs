namespace lc
{
    partial class BankDetailForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jm_txt_bianhao = new JMControls.JMTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.jm_combox_cyr = new JMControls.JMComboBox();
            this.jm_combox_khr = new JMControls.JMComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.jm_txt_zzrq = new JMControls.JMTextBox();
            this.jm_txt_fkrq = new JMControls.JMTextBox();
            this.jm_txt_khname = new JMControls.JMTextBox();
            this.jm_txt_khpassword = new JMControls.JMTextBox();
            this.jm_combox_khjb = new JMControls.JMComboBoxAdd();
            this.jm_combox_zt = new JMControls.JMComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.jm_txt_khzdms = new JMControls.JMTextBox();
            this.jm_txt_fkjg = new JMControls.JMTextBox();
            this.jm_txt_jgdz = new JMControls.JMTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.jm_txt_fudh = new JMControls.JMTextBox();
            this.jm_btn_OK = new JMControls.JMButton();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.jm_ckbox_drtx = new JMControls.JMCheckBox();
            this.jm_ckbox_tqtx = new JMControls.JMCheckBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_ckbox_drtx);
            this.panel1.Controls.Add(this.jm_ckbox_tqtx);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_combox_khjb);
            this.panel1.Controls.Add(this.jm_combox_zt);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.jm_txt_khzdms);
            this.panel1.Controls.Add(this.jm_txt_fkjg);
            this.panel1.Controls.Add(this.jm_txt_jgdz);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.jm_txt_fudh);
            this.panel1.Controls.Add(this.jm_txt_bianhao);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.jm_combox_cyr);
            this.panel1.Controls.Add(this.jm_combox_khr);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.jm_txt_zzrq);
            this.panel1.Controls.Add(this.jm_txt_fkrq);
            this.panel1.Controls.Add(this.jm_txt_khname);
            this.panel1.Controls.Add(this.jm_txt_khpassword);
            this.panel1.Size = new System.Drawing.Size(590, 402);
            // 
            // jm_txt_bianhao
            // 
            this.jm_txt_bianhao.BackColor = System.Drawing.Color.White;
            this.jm_txt_bianhao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_bianhao.Location = new System.Drawing.Point(101, 39);
            this.jm_txt_bianhao.MaxLen = 4;
            this.jm_txt_bianhao.MaxLength = 4;
            this.jm_txt_bianhao.Name = "jm_txt_bianhao";
            this.jm_txt_bianhao.ReadOnly = true;
            this.jm_txt_bianhao.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_bianhao.TabIndex = 0;
            this.jm_txt_bianhao.ZEmptyTextTip = "";
            this.jm_txt_bianhao.ZFormat = "yyyy-MM-dd";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 43;
            this.label1.Text = "编号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(43, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 45;
            this.label3.Text = "卡户名称";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(322, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 47;
            this.label8.Text = "开户人";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(43, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 46;
            this.label4.Text = "卡户密码";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(322, 73);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 48;
            this.label9.Text = "持有人";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(322, 104);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 49;
            this.label10.Text = "发卡日期";
            // 
            // jm_combox_cyr
            // 
            this.jm_combox_cyr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_combox_cyr.FormattingEnabled = true;
            this.jm_combox_cyr.Location = new System.Drawing.Point(380, 69);
            this.jm_combox_cyr.Name = "jm_combox_cyr";
            this.jm_combox_cyr.Size = new System.Drawing.Size(170, 20);
            this.jm_combox_cyr.TabIndex = 8;
            // 
            // jm_combox_khr
            // 
            this.jm_combox_khr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_combox_khr.FormattingEnabled = true;
            this.jm_combox_khr.Location = new System.Drawing.Point(380, 39);
            this.jm_combox_khr.Name = "jm_combox_khr";
            this.jm_combox_khr.Size = new System.Drawing.Size(170, 20);
            this.jm_combox_khr.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(322, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 50;
            this.label11.Text = "终止日期";
            // 
            // jm_txt_zzrq
            // 
            this.jm_txt_zzrq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_zzrq.Location = new System.Drawing.Point(380, 132);
            this.jm_txt_zzrq.MaxLen = 30;
            this.jm_txt_zzrq.Name = "jm_txt_zzrq";
            this.jm_txt_zzrq.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_zzrq.TabIndex = 10;
            this.jm_txt_zzrq.Text = "2011-12-07";
            this.jm_txt_zzrq.ZDtype = JMControls.JMDataType.ZTDate;
            this.jm_txt_zzrq.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_fkrq
            // 
            this.jm_txt_fkrq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_fkrq.Location = new System.Drawing.Point(380, 100);
            this.jm_txt_fkrq.MaxLen = 30;
            this.jm_txt_fkrq.Name = "jm_txt_fkrq";
            this.jm_txt_fkrq.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_fkrq.TabIndex = 9;
            this.jm_txt_fkrq.Text = "2011-12-07";
            this.jm_txt_fkrq.ZDtype = JMControls.JMDataType.ZTDate;
            this.jm_txt_fkrq.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_khname
            // 
            this.jm_txt_khname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_khname.Location = new System.Drawing.Point(101, 69);
            this.jm_txt_khname.MaxLen = 100;
            this.jm_txt_khname.MaxLength = 100;
            this.jm_txt_khname.Name = "jm_txt_khname";
            this.jm_txt_khname.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_khname.TabIndex = 1;
            this.jm_txt_khname.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_khpassword
            // 
            this.jm_txt_khpassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_khpassword.Location = new System.Drawing.Point(101, 101);
            this.jm_txt_khpassword.MaxLen = 30;
            this.jm_txt_khpassword.MaxLength = 30;
            this.jm_txt_khpassword.Name = "jm_txt_khpassword";
            this.jm_txt_khpassword.PasswordChar = '*';
            this.jm_txt_khpassword.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_khpassword.TabIndex = 2;
            this.jm_txt_khpassword.ZFormat = "yyyy-MM-dd";
            // 
            // jm_combox_khjb
            // 
            this.jm_combox_khjb.DataSource = null;
            this.jm_combox_khjb.DisplayMember = "";
            this.jm_combox_khjb.Location = new System.Drawing.Point(380, 193);
            this.jm_combox_khjb.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_combox_khjb.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_combox_khjb.Name = "jm_combox_khjb";
            this.jm_combox_khjb.SelectedIndex = -1;
            this.jm_combox_khjb.SelectedValue = null;
            this.jm_combox_khjb.Size = new System.Drawing.Size(170, 21);
            this.jm_combox_khjb.TabIndex = 13;
            this.jm_combox_khjb.ValueMember = "";
            this.jm_combox_khjb.ZExSize = new System.Drawing.Size(200, 300);
            // 
            // jm_combox_zt
            // 
            this.jm_combox_zt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_combox_zt.FormattingEnabled = true;
            this.jm_combox_zt.Items.AddRange(new object[] {
            "在用",
            "停用",
            "作废"});
            this.jm_combox_zt.Location = new System.Drawing.Point(101, 226);
            this.jm_combox_zt.Name = "jm_combox_zt";
            this.jm_combox_zt.Size = new System.Drawing.Size(170, 20);
            this.jm_combox_zt.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(322, 197);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 61;
            this.label12.Text = "卡户级别";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(43, 230);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 62;
            this.label18.Text = "状态";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(43, 136);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 57;
            this.label5.Text = "发卡机构";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 166);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 58;
            this.label6.Text = "机构地址";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 59;
            this.label7.Text = "服务电话";
            // 
            // jm_txt_khzdms
            // 
            this.jm_txt_khzdms.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_khzdms.Location = new System.Drawing.Point(101, 258);
            this.jm_txt_khzdms.MaxLen = 255;
            this.jm_txt_khzdms.MaxLength = 255;
            this.jm_txt_khzdms.Multiline = true;
            this.jm_txt_khzdms.Name = "jm_txt_khzdms";
            this.jm_txt_khzdms.Size = new System.Drawing.Size(449, 67);
            this.jm_txt_khzdms.TabIndex = 14;
            this.jm_txt_khzdms.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_fkjg
            // 
            this.jm_txt_fkjg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_fkjg.Location = new System.Drawing.Point(101, 132);
            this.jm_txt_fkjg.MaxLen = 100;
            this.jm_txt_fkjg.MaxLength = 100;
            this.jm_txt_fkjg.Name = "jm_txt_fkjg";
            this.jm_txt_fkjg.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_fkjg.TabIndex = 3;
            this.jm_txt_fkjg.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_jgdz
            // 
            this.jm_txt_jgdz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_jgdz.Location = new System.Drawing.Point(101, 162);
            this.jm_txt_jgdz.MaxLen = 100;
            this.jm_txt_jgdz.MaxLength = 100;
            this.jm_txt_jgdz.Name = "jm_txt_jgdz";
            this.jm_txt_jgdz.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_jgdz.TabIndex = 4;
            this.jm_txt_jgdz.ZFormat = "yyyy-MM-dd";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(43, 258);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 60;
            this.label17.Text = "制度描述";
            // 
            // jm_txt_fudh
            // 
            this.jm_txt_fudh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_fudh.Location = new System.Drawing.Point(101, 195);
            this.jm_txt_fudh.MaxLen = 30;
            this.jm_txt_fudh.MaxLength = 30;
            this.jm_txt_fudh.Name = "jm_txt_fudh";
            this.jm_txt_fudh.Size = new System.Drawing.Size(170, 21);
            this.jm_txt_fudh.TabIndex = 5;
            this.jm_txt_fudh.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new System.Drawing.Point(364, 339);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(80, 30);
            this.jm_btn_OK.TabIndex = 15;
            this.jm_btn_OK.Text = "保存&s";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Location = new System.Drawing.Point(470, 339);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(80, 30);
            this.jm_btn_Cancel.TabIndex = 16;
            this.jm_btn_Cancel.Text = "退出&e";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // jm_ckbox_drtx
            // 
            this.jm_ckbox_drtx.AutoSize = true;
            this.jm_ckbox_drtx.Location = new System.Drawing.Point(462, 165);
            this.jm_ckbox_drtx.Name = "jm_ckbox_drtx";
            this.jm_ckbox_drtx.Size = new System.Drawing.Size(72, 16);
            this.jm_ckbox_drtx.TabIndex = 12;
            this.jm_ckbox_drtx.Text = "当日提醒";
            this.jm_ckbox_drtx.UseVisualStyleBackColor = true;
            // 
            // jm_ckbox_tqtx
            // 
            this.jm_ckbox_tqtx.AutoSize = true;
            this.jm_ckbox_tqtx.Location = new System.Drawing.Point(380, 165);
            this.jm_ckbox_tqtx.Name = "jm_ckbox_tqtx";
            this.jm_ckbox_tqtx.Size = new System.Drawing.Size(72, 16);
            this.jm_ckbox_tqtx.TabIndex = 11;
            this.jm_ckbox_tqtx.Text = "提前提醒";
            this.jm_ckbox_tqtx.UseVisualStyleBackColor = true;
            // 
            // BankDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 460);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BankDetailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高级设置";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.BankDetailForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private JMControls.JMTextBox jm_txt_bianhao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private JMControls.JMComboBox jm_combox_cyr;
        private JMControls.JMComboBox jm_combox_khr;
        private System.Windows.Forms.Label label11;
        private JMControls.JMTextBox jm_txt_zzrq;
        private JMControls.JMTextBox jm_txt_fkrq;
        private JMControls.JMTextBox jm_txt_khname;
        private JMControls.JMTextBox jm_txt_khpassword;
        private JMControls.JMComboBoxAdd jm_combox_khjb;
        private JMControls.JMComboBox jm_combox_zt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private JMControls.JMTextBox jm_txt_khzdms;
        private JMControls.JMTextBox jm_txt_fkjg;
        private JMControls.JMTextBox jm_txt_jgdz;
        private System.Windows.Forms.Label label17;
        private JMControls.JMTextBox jm_txt_fudh;
        private JMControls.JMButton jm_btn_Cancel;
        private JMControls.JMButton jm_btn_OK;
        private JMControls.JMCheckBox jm_ckbox_drtx;
        private JMControls.JMCheckBox jm_ckbox_tqtx;
    }
}
