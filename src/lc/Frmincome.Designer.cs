using gy;
using JMControls;
namespace lc
{
    public partial class Frmincome : FormFather
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jm_dtp_date = new JMControls.JMTextBox();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.jm_btn_OK = new JMControls.JMButton();
            this.jm_txt_beizhu = new JMControls.JMTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.jm_btn_TQtask = new JMControls.JMButton();
            this.jm_btn_TQlinkman = new JMControls.JMButton();
            this.jm_btn_TQWLDW = new JMControls.JMButton();
            this.jm_txt_linkman = new JMControls.JMTextBox();
            this.jm_txt_task = new JMControls.JMTextBox();
            this.jm_txt_WLDW = new JMControls.JMTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.jm_cbox_handler = new JMControls.JMComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.jm_cbox_account = new JMControls.JMComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.jm_txt_ID = new JMControls.JMTextBox();
            this.jm_rbtn_shouru = new JMControls.JMRadioButton();
            this.jm_rbtn_zhichu = new JMControls.JMRadioButton();
            this.jm_cbox_type = new JMControls.JMTreeComboBox();
            this.jm_cbox_LCXM = new JMControls.JMTreeComboBox();
            this.jm_ckbox_daishou = new JMControls.JMCheckBox();
            this.jm_ckbox_daizhi = new JMControls.JMCheckBox();
            this.jm_ckbox_LianXu = new JMControls.JMCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jm_pb_QingChu = new System.Windows.Forms.PictureBox();
            this.jm_pb_LiuLan = new System.Windows.Forms.PictureBox();
            this.jm_cbox_FuJian = new JMControls.JMComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_ck_XiangXi = new JMControls.JMCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.jm_cbox_jsfs = new JMControls.JMComboBoxAdd();
            this.jm_otxt_yue = new JMControls.JMTextNumCalc();
            this.jm_otxt_money = new JMControls.JMTextNumCalc();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QingChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_LiuLan)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_ckbox_daishou);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.jm_ckbox_daizhi);
            this.panel1.Controls.Add(this.jm_ckbox_LianXu);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_rbtn_shouru);
            this.panel1.Controls.Add(this.jm_rbtn_zhichu);
            this.panel1.Location = new System.Drawing.Point(3, 31);
            this.panel1.Size = new System.Drawing.Size(596, 443);
            // 
            // jm_dtp_date
            // 
            this.jm_dtp_date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_dtp_date.Location = new System.Drawing.Point(385, 20);
            this.jm_dtp_date.MaxLen = 30;
            this.jm_dtp_date.Name = "jm_dtp_date";
            this.jm_dtp_date.Size = new System.Drawing.Size(141, 21);
            this.jm_dtp_date.TabIndex = 8;
            this.jm_dtp_date.Text = "2011-12-07";
            this.jm_dtp_date.ZDtype = JMControls.JMDataType.Date;
            this.jm_dtp_date.ZFormat = "yyyy-MM-dd";
            this.jm_dtp_date.ZMedian = 2;
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_Cancel.Location = new System.Drawing.Point(505, 404);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Cancel.TabIndex = 29;
            this.jm_btn_Cancel.Text = "取消&e";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_OK.Location = new System.Drawing.Point(418, 404);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_OK.TabIndex = 28;
            this.jm_btn_OK.Text = "保存&s";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_txt_beizhu
            // 
            this.jm_txt_beizhu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jm_txt_beizhu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_beizhu.Location = new System.Drawing.Point(96, 277);
            this.jm_txt_beizhu.MaxLen = 255;
            this.jm_txt_beizhu.Multiline = true;
            this.jm_txt_beizhu.Name = "jm_txt_beizhu";
            this.jm_txt_beizhu.Size = new System.Drawing.Size(430, 39);
            this.jm_txt_beizhu.TabIndex = 26;
            this.jm_txt_beizhu.ZEmptyTextTip = "";
            this.jm_txt_beizhu.ZFormat = "yyyy-MM-dd";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(32, 277);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 285;
            this.label9.Text = "说明";
            // 
            // jm_btn_TQtask
            // 
            this.jm_btn_TQtask.Location = new System.Drawing.Point(198, 85);
            this.jm_btn_TQtask.Name = "jm_btn_TQtask";
            this.jm_btn_TQtask.Size = new System.Drawing.Size(20, 19);
            this.jm_btn_TQtask.TabIndex = 17;
            this.jm_btn_TQtask.UseVisualStyleBackColor = true;
            this.jm_btn_TQtask.Click += new System.EventHandler(this.jm_btn_TQtask_Click);
            // 
            // jm_btn_TQlinkman
            // 
            this.jm_btn_TQlinkman.Location = new System.Drawing.Point(486, 52);
            this.jm_btn_TQlinkman.Name = "jm_btn_TQlinkman";
            this.jm_btn_TQlinkman.Size = new System.Drawing.Size(20, 19);
            this.jm_btn_TQlinkman.TabIndex = 20;
            this.jm_btn_TQlinkman.UseVisualStyleBackColor = true;
            this.jm_btn_TQlinkman.Click += new System.EventHandler(this.jm_btn_TQtask_Click);
            // 
            // jm_btn_TQWLDW
            // 
            this.jm_btn_TQWLDW.Location = new System.Drawing.Point(198, 52);
            this.jm_btn_TQWLDW.Name = "jm_btn_TQWLDW";
            this.jm_btn_TQWLDW.Size = new System.Drawing.Size(20, 19);
            this.jm_btn_TQWLDW.TabIndex = 15;
            this.jm_btn_TQWLDW.UseVisualStyleBackColor = true;
            this.jm_btn_TQWLDW.Click += new System.EventHandler(this.jm_btn_TQtask_Click);
            // 
            // jm_txt_linkman
            // 
            this.jm_txt_linkman.BackColor = System.Drawing.Color.White;
            this.jm_txt_linkman.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_linkman.Location = new System.Drawing.Point(365, 51);
            this.jm_txt_linkman.MaxLen = 30;
            this.jm_txt_linkman.Name = "jm_txt_linkman";
            this.jm_txt_linkman.Size = new System.Drawing.Size(119, 21);
            this.jm_txt_linkman.TabIndex = 19;
            this.jm_txt_linkman.ZEmptyTextTip = "";
            this.jm_txt_linkman.ZFormat = "yyyy-MM-dd";
            this.jm_txt_linkman.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jm_txt_WLDW_KeyPress);
            // 
            // jm_txt_task
            // 
            this.jm_txt_task.BackColor = System.Drawing.Color.White;
            this.jm_txt_task.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_task.Location = new System.Drawing.Point(76, 84);
            this.jm_txt_task.MaxLen = 30;
            this.jm_txt_task.Name = "jm_txt_task";
            this.jm_txt_task.Size = new System.Drawing.Size(119, 21);
            this.jm_txt_task.TabIndex = 16;
            this.jm_txt_task.ZEmptyTextTip = "";
            this.jm_txt_task.ZFormat = "yyyy-MM-dd";
            this.jm_txt_task.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jm_txt_WLDW_KeyPress);
            // 
            // jm_txt_WLDW
            // 
            this.jm_txt_WLDW.BackColor = System.Drawing.Color.White;
            this.jm_txt_WLDW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_WLDW.Location = new System.Drawing.Point(76, 51);
            this.jm_txt_WLDW.MaxLen = 30;
            this.jm_txt_WLDW.Name = "jm_txt_WLDW";
            this.jm_txt_WLDW.Size = new System.Drawing.Size(119, 21);
            this.jm_txt_WLDW.TabIndex = 14;
            this.jm_txt_WLDW.ZEmptyTextTip = "";
            this.jm_txt_WLDW.ZFormat = "yyyy-MM-dd";
            this.jm_txt_WLDW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jm_txt_WLDW_KeyPress);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(273, 88);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 276;
            this.label15.Text = "理财项目";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(273, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 275;
            this.label13.Text = "联系人";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(12, 90);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 274;
            this.label14.Text = "日程任务";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Location = new System.Drawing.Point(12, 55);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 273;
            this.label12.Text = "往来单位";
            // 
            // jm_cbox_handler
            // 
            this.jm_cbox_handler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_handler.FormattingEnabled = true;
            this.jm_cbox_handler.Location = new System.Drawing.Point(365, 19);
            this.jm_cbox_handler.Name = "jm_cbox_handler";
            this.jm_cbox_handler.Size = new System.Drawing.Size(141, 20);
            this.jm_cbox_handler.TabIndex = 18;
            this.jm_cbox_handler.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.jm_cbox_handler_KeyPress);
            this.jm_cbox_handler.DropDownClosed += new System.EventHandler(this.jm_cbox_handler_DropDownClosed);
            this.jm_cbox_handler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_account_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(273, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 271;
            this.label8.Text = "经手人";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(12, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 269;
            this.label6.Text = "结算方式";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(293, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 268;
            this.label11.Text = "当前账户余额";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(32, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 267;
            this.label10.Text = "收/支账户";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(293, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 266;
            this.label5.Text = "金额";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(32, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 265;
            this.label4.Text = "收支类别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(293, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 264;
            this.label3.Text = "日期";
            // 
            // jm_cbox_account
            // 
            this.jm_cbox_account.BackColor = System.Drawing.Color.White;
            this.jm_cbox_account.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_account.FormattingEnabled = true;
            this.jm_cbox_account.Location = new System.Drawing.Point(96, 85);
            this.jm_cbox_account.Name = "jm_cbox_account";
            this.jm_cbox_account.Size = new System.Drawing.Size(142, 20);
            this.jm_cbox_account.TabIndex = 7;
            this.jm_cbox_account.DropDownClosed += new System.EventHandler(this.jm_cbox_account_DropDownClosed);
            this.jm_cbox_account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_account_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(32, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 260;
            this.label2.Text = "编号";
            // 
            // jm_txt_ID
            // 
            this.jm_txt_ID.BackColor = System.Drawing.Color.White;
            this.jm_txt_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_ID.Location = new System.Drawing.Point(96, 20);
            this.jm_txt_ID.MaxLen = 30;
            this.jm_txt_ID.Name = "jm_txt_ID";
            this.jm_txt_ID.ReadOnly = true;
            this.jm_txt_ID.Size = new System.Drawing.Size(142, 21);
            this.jm_txt_ID.TabIndex = 5;
            this.jm_txt_ID.ZEmptyTextTip = "";
            this.jm_txt_ID.ZFormat = "yyyy-MM-dd";
            // 
            // jm_rbtn_shouru
            // 
            this.jm_rbtn_shouru.AutoSize = true;
            this.jm_rbtn_shouru.Checked = true;
            this.jm_rbtn_shouru.Location = new System.Drawing.Point(23, 19);
            this.jm_rbtn_shouru.Name = "jm_rbtn_shouru";
            this.jm_rbtn_shouru.Size = new System.Drawing.Size(47, 16);
            this.jm_rbtn_shouru.TabIndex = 0;
            this.jm_rbtn_shouru.TabStop = true;
            this.jm_rbtn_shouru.Text = "收入";
            this.jm_rbtn_shouru.UseVisualStyleBackColor = true;
            this.jm_rbtn_shouru.CheckedChanged += new System.EventHandler(this.jm_rbtn_shouru_CheckedChanged);
            // 
            // jm_rbtn_zhichu
            // 
            this.jm_rbtn_zhichu.AutoSize = true;
            this.jm_rbtn_zhichu.Location = new System.Drawing.Point(83, 19);
            this.jm_rbtn_zhichu.Name = "jm_rbtn_zhichu";
            this.jm_rbtn_zhichu.Size = new System.Drawing.Size(47, 16);
            this.jm_rbtn_zhichu.TabIndex = 1;
            this.jm_rbtn_zhichu.Text = "支出";
            this.jm_rbtn_zhichu.UseVisualStyleBackColor = true;
            // 
            // jm_cbox_type
            // 
            this.jm_cbox_type.AllowSelectParentNode = false;
            this.jm_cbox_type.Imagelist = null;
            this.jm_cbox_type.Location = new System.Drawing.Point(96, 52);
            this.jm_cbox_type.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_type.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_type.Name = "jm_cbox_type";
            this.jm_cbox_type.SelectedNode = null;
            this.jm_cbox_type.Size = new System.Drawing.Size(142, 21);
            this.jm_cbox_type.TabIndex = 6;
            this.jm_cbox_type.TextReadOnly = false;
            this.jm_cbox_type.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_type.AfterSelectedNode += new JMControls.JMTreeComboBox.EventHandle(this.jm_cbox_type_AfterSelectedNode);
            // 
            // jm_cbox_LCXM
            // 
            this.jm_cbox_LCXM.AllowSelectParentNode = false;
            this.jm_cbox_LCXM.Imagelist = null;
            this.jm_cbox_LCXM.Location = new System.Drawing.Point(365, 84);
            this.jm_cbox_LCXM.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_LCXM.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_LCXM.Name = "jm_cbox_LCXM";
            this.jm_cbox_LCXM.SelectedNode = null;
            this.jm_cbox_LCXM.Size = new System.Drawing.Size(141, 21);
            this.jm_cbox_LCXM.TabIndex = 21;
            this.jm_cbox_LCXM.TextReadOnly = true;
            this.jm_cbox_LCXM.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_LCXM.AfterSelectedNode += new JMControls.JMTreeComboBox.EventHandle(this.jm_cbox_LCXM_AfterSelectedNode);
            // 
            // jm_ckbox_daishou
            // 
            this.jm_ckbox_daishou.AutoSize = true;
            this.jm_ckbox_daishou.Location = new System.Drawing.Point(33, 43);
            this.jm_ckbox_daishou.Name = "jm_ckbox_daishou";
            this.jm_ckbox_daishou.Size = new System.Drawing.Size(48, 16);
            this.jm_ckbox_daishou.TabIndex = 2;
            this.jm_ckbox_daishou.Text = "代收";
            this.jm_ckbox_daishou.UseVisualStyleBackColor = true;
            this.jm_ckbox_daishou.Click += new System.EventHandler(this.jm_ckbox_daishou_Click);
            // 
            // jm_ckbox_daizhi
            // 
            this.jm_ckbox_daizhi.AutoSize = true;
            this.jm_ckbox_daizhi.Enabled = false;
            this.jm_ckbox_daizhi.Location = new System.Drawing.Point(93, 43);
            this.jm_ckbox_daizhi.Name = "jm_ckbox_daizhi";
            this.jm_ckbox_daizhi.Size = new System.Drawing.Size(48, 16);
            this.jm_ckbox_daizhi.TabIndex = 3;
            this.jm_ckbox_daizhi.Text = "代支";
            this.jm_ckbox_daizhi.UseVisualStyleBackColor = true;
            this.jm_ckbox_daizhi.Click += new System.EventHandler(this.jm_ckbox_daizhi_Click);
            // 
            // jm_ckbox_LianXu
            // 
            this.jm_ckbox_LianXu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_ckbox_LianXu.AutoSize = true;
            this.jm_ckbox_LianXu.Location = new System.Drawing.Point(315, 409);
            this.jm_ckbox_LianXu.Name = "jm_ckbox_LianXu";
            this.jm_ckbox_LianXu.Size = new System.Drawing.Size(72, 16);
            this.jm_ckbox_LianXu.TabIndex = 27;
            this.jm_ckbox_LianXu.Text = "连续增加";
            this.jm_ckbox_LianXu.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.jm_pb_QingChu);
            this.groupBox1.Controls.Add(this.jm_pb_LiuLan);
            this.groupBox1.Controls.Add(this.jm_cbox_FuJian);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.jm_ck_XiangXi);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.jm_otxt_yue);
            this.groupBox1.Controls.Add(this.jm_otxt_money);
            this.groupBox1.Controls.Add(this.jm_txt_ID);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.jm_cbox_account);
            this.groupBox1.Controls.Add(this.jm_cbox_type);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.jm_dtp_date);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.jm_txt_beizhu);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(22, 67);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(549, 327);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // jm_pb_QingChu
            // 
            this.jm_pb_QingChu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jm_pb_QingChu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_QingChu.Image = global::lc.Properties.Resources.减少;
            this.jm_pb_QingChu.Location = new System.Drawing.Point(506, 244);
            this.jm_pb_QingChu.Name = "jm_pb_QingChu";
            this.jm_pb_QingChu.Size = new System.Drawing.Size(20, 20);
            this.jm_pb_QingChu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_QingChu.TabIndex = 302;
            this.jm_pb_QingChu.TabStop = false;
            this.jm_pb_QingChu.MouseLeave += new System.EventHandler(this.jm_pb_QingChu_MouseLeave);
            this.jm_pb_QingChu.Click += new System.EventHandler(this.jm_btn_CKFuJian_Click);
            this.jm_pb_QingChu.MouseEnter += new System.EventHandler(this.jm_pb_QingChu_MouseEnter);
            // 
            // jm_pb_LiuLan
            // 
            this.jm_pb_LiuLan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jm_pb_LiuLan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_LiuLan.Image = global::lc.Properties.Resources.增加1;
            this.jm_pb_LiuLan.Location = new System.Drawing.Point(480, 244);
            this.jm_pb_LiuLan.Name = "jm_pb_LiuLan";
            this.jm_pb_LiuLan.Size = new System.Drawing.Size(20, 20);
            this.jm_pb_LiuLan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_LiuLan.TabIndex = 301;
            this.jm_pb_LiuLan.TabStop = false;
            this.jm_pb_LiuLan.MouseLeave += new System.EventHandler(this.jm_pb_LiuLan_MouseLeave);
            this.jm_pb_LiuLan.Click += new System.EventHandler(this.jm_btn_CKFuJian_Click);
            this.jm_pb_LiuLan.MouseEnter += new System.EventHandler(this.jm_pb_LiuLan_MouseEnter);
            // 
            // jm_cbox_FuJian
            // 
            this.jm_cbox_FuJian.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jm_cbox_FuJian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_FuJian.FormattingEnabled = true;
            this.jm_cbox_FuJian.Location = new System.Drawing.Point(96, 244);
            this.jm_cbox_FuJian.Name = "jm_cbox_FuJian";
            this.jm_cbox_FuJian.Size = new System.Drawing.Size(378, 20);
            this.jm_cbox_FuJian.TabIndex = 22;
            this.jm_cbox_FuJian.DropDownClosed += new System.EventHandler(this.jm_cbox_FuJian_DropDownClosed);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 248);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 287;
            this.label1.Text = "附件";
            // 
            // jm_ck_XiangXi
            // 
            this.jm_ck_XiangXi.AutoSize = true;
            this.jm_ck_XiangXi.Checked = true;
            this.jm_ck_XiangXi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jm_ck_XiangXi.Location = new System.Drawing.Point(96, 114);
            this.jm_ck_XiangXi.Name = "jm_ck_XiangXi";
            this.jm_ck_XiangXi.Size = new System.Drawing.Size(72, 16);
            this.jm_ck_XiangXi.TabIndex = 11;
            this.jm_ck_XiangXi.Text = "详细选项";
            this.jm_ck_XiangXi.UseVisualStyleBackColor = true;
            this.jm_ck_XiangXi.CheckedChanged += new System.EventHandler(this.jm_ck_XiangXi_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.jm_cbox_jsfs);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.jm_txt_WLDW);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.jm_txt_task);
            this.groupBox2.Controls.Add(this.jm_cbox_LCXM);
            this.groupBox2.Controls.Add(this.jm_cbox_handler);
            this.groupBox2.Controls.Add(this.jm_txt_linkman);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.jm_btn_TQWLDW);
            this.groupBox2.Controls.Add(this.jm_btn_TQtask);
            this.groupBox2.Controls.Add(this.jm_btn_TQlinkman);
            this.groupBox2.Location = new System.Drawing.Point(20, 115);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(519, 116);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // jm_cbox_jsfs
            // 
            this.jm_cbox_jsfs.DataSource = null;
            this.jm_cbox_jsfs.DisplayMember = "";
            this.jm_cbox_jsfs.Location = new System.Drawing.Point(76, 19);
            this.jm_cbox_jsfs.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_jsfs.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_jsfs.Name = "jm_cbox_jsfs";
            this.jm_cbox_jsfs.SelectedIndex = -1;
            this.jm_cbox_jsfs.SelectedValue = null;
            this.jm_cbox_jsfs.Size = new System.Drawing.Size(142, 21);
            this.jm_cbox_jsfs.TabIndex = 13;
            this.jm_cbox_jsfs.ValueMember = "";
            this.jm_cbox_jsfs.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_jsfs.ClikeBootomButton += new JMControls.JMComboBoxAdd.ClikeEventHandle(this.COMBOXADD_ClikeBootomButton);
            // 
            // jm_otxt_yue
            // 
            this.jm_otxt_yue.Location = new System.Drawing.Point(385, 85);
            this.jm_otxt_yue.Name = "jm_otxt_yue";
            this.jm_otxt_yue.ReadOnly = true;
            this.jm_otxt_yue.Size = new System.Drawing.Size(141, 21);
            this.jm_otxt_yue.TabIndex = 10;
            this.jm_otxt_yue.ZBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jm_otxt_yue.ZMedian = 2;
            this.jm_otxt_yue.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // jm_otxt_money
            // 
            this.jm_otxt_money.Location = new System.Drawing.Point(385, 52);
            this.jm_otxt_money.Name = "jm_otxt_money";
            this.jm_otxt_money.ReadOnly = false;
            this.jm_otxt_money.Size = new System.Drawing.Size(141, 21);
            this.jm_otxt_money.TabIndex = 9;
            this.jm_otxt_money.ZBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jm_otxt_money.ZMedian = 2;
            this.jm_otxt_money.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // Frmincome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 505);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmincome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收/支--记账";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.Frmincome_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QingChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_LiuLan)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private JMTextBox jm_dtp_date;
        private JMButton jm_btn_Cancel;
        private JMButton jm_btn_OK;
        private JMTextBox jm_txt_beizhu;
        private System.Windows.Forms.Label label9;
        private JMButton jm_btn_TQtask;
        private JMButton jm_btn_TQlinkman;
        private JMButton jm_btn_TQWLDW;
        private JMTextBox jm_txt_linkman;
        private JMTextBox jm_txt_task;
        private JMTextBox jm_txt_WLDW;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private JMComboBox jm_cbox_handler;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private JMComboBox jm_cbox_account;
        private System.Windows.Forms.Label label2;
        private JMTextBox jm_txt_ID;
        private JMRadioButton jm_rbtn_shouru;
        private JMRadioButton jm_rbtn_zhichu;
        private JMTreeComboBox jm_cbox_type;
        private JMTreeComboBox jm_cbox_LCXM;
        private JMCheckBox jm_ckbox_daishou;
        private JMCheckBox jm_ckbox_daizhi;
        private JMCheckBox jm_ckbox_LianXu;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private JMTextNumCalc jm_otxt_yue;
        private JMTextNumCalc jm_otxt_money;
        private JMCheckBox jm_ck_XiangXi;
        private JMComboBox jm_cbox_FuJian;
        private System.Windows.Forms.Label label1;
        private JMComboBoxAdd jm_cbox_jsfs;
        private System.Windows.Forms.PictureBox jm_pb_LiuLan;
        private System.Windows.Forms.PictureBox jm_pb_QingChu;
        private System.Windows.Forms.OpenFileDialog ofd;
   }
}
