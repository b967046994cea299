/*
 * Adds or edits one 债权债务 record in the income table, and changes the balance of the chosen account
 * in the same batch of SQL statements. The constructor takes a mode ("ADD" or "Update"), a record
 * ID, an optional linked type GL and an account-check flag. Load fills the lists; in Update mode,
 * or ADD mode with GL set, it copies a stored record into the controls and keeps that record's
 * original account, amount and type in the cunfang fields. The save button sends ADD mode to
 * DebtADD and every other mode to DebtUpdate. Both check the fields, queue the account updates and
 * the income insert or update in one list, and pass that list to IncomeAdd. Attachments are listed
 * in jm_cbox_FuJian with their source paths in its Tag, and are copied into the Image folder under
 * the application path when saved.
 */
using System;
using System.Windows.Forms;

using gy;
namespace lc
{
    /// <summary>
    /// FrmDebtAdd builds on FormFather. panel1, _isSaveData and the Z-prefixed properties set on
    /// the form are used here without being declared in this class, so they come from that base
    /// class.
    /// </summary>
    public  class FrmDebtAdd : FormFather
    {
        #region 界面

        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Tooltip owned by the components container. Each time the pointer rests on the account
        /// list, jm_cbox_fashengaccount_MouseHover sets its text to the current balance of the
        /// selected account.
        /// </summary>
        private System.Windows.Forms.ToolTip jm_tt_account;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox GB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Free text saved to the beizhu column and read back from it in Load.
        /// </summary>
        private JMControls.JMTextBox jm_txt_sm;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Date-typed text box in yyyy-MM-dd form. Its text goes unchanged into yjhkrq, and Load
        /// and the continuous-add reset set it to today.
        /// </summary>
        private JMControls.JMTextBox jm_dtp_kuankuandate;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Saved to gzr. It sits in the detail group, so unchecking the detail box hides it but
        /// does not clear it.
        /// </summary>
        private JMControls.JMTextBox jm_txt_gonghengren;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Bound by UserFill: it shows zsname, and its SelectedValue (bianhao) is what the SQL
        /// stores in handler. Choosing the "更多…" entry opens the member form instead of keeping it
        /// as a choice.
        /// </summary>
        private JMControls.JMComboBox jm_cbox_handler;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Bound by AccoutFill to account rows. SelectedValue is the accountID used in every
        /// balance query and update, so DebtADD and DebtUpdate read it only after checking that
        /// Text is not empty.
        /// </summary>
        private JMControls.JMComboBox jm_cbox_fashengaccount;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Text saved to jkr. An empty value stops both save paths.
        /// </summary>
        private JMControls.JMTextBox jm_txt_JKRen;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Disabled box holding the record ID. AutoID fills it with a new number and Update mode
        /// overwrites it with the stored ID. It is the key of the UPDATE statement and the prefix
        /// of every attachment file name.
        /// </summary>
        private JMControls.JMTextBox textBox1;
        /// <summary>
        /// Occurrence date saved to incomedate. Validation only checks that it is not empty.
        /// </summary>
        private JMControls.JMTextBox jm_dtp_fashengdate;
        /// <summary>
        /// In both save paths, checked maps to hkwb "1" and unchecked to "0".
        /// </summary>
        private JMControls.JMCheckBox jm_ckbox_shifouhuankuan;
        /// <summary>
        /// Its Text, not its value, picks every balance branch. The code recognises "我向他人借款",
        /// "我向他人还款", "他人向我借款" and "他人向我还款", and on save it looks up the matching mxID by that name.
        /// </summary>
        private JMControls.JMComboBox jm_cbox_debttype;
        /// <summary>
        /// When checked, a successful DebtADD clears the fields and stays open for another record
        /// instead of closing. Update mode hides it and unchecks it.
        /// </summary>
        private JMControls.JMCheckBox jm_ckbox_LianXu;
        private JMControls.JMButton jm_btn_Cancel;
        private JMControls.JMButton jm_btn_Save;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Read-only. Text shows the currency name and Tag holds its ID, which is what gets saved
        /// to bz. Both save paths call Tag.ToString(), so Tag has to be set first, either by the
        /// account drop-down handler or by Load from a stored record.
        /// </summary>
        private JMControls.JMTextBox jm_txt_bizhong;
        /// <summary>
        /// Annual rate text, stored as entered in nlv.
        /// </summary>
        private JMControls.JMTextNumCalc jm_otxt_nianlilv;
        /// <summary>
        /// Amount of the record. Both save paths parse it with Convert.ToDecimal and treat zero the
        /// same as an empty value.
        /// </summary>
        private JMControls.JMTextNumCalc jm_otxt_JKMoney;
        /// <summary>
        /// Items are the names the attachments get in Image. Tag is a '#'-joined list of source
        /// paths, but only for attachments picked in this dialog; names loaded from a stored record
        /// have no path in it. That is why several methods line the two lists up from the end.
        /// </summary>
        private JMControls.JMComboBox jm_cbox_FuJian;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Reused for each attachment pick; the title and filter are set just before each
        /// ShowDialog.
        /// </summary>
        private OpenFileDialog ofd;
        /// <summary>
        /// Holds the rate, notary, expected date and repaid flag. jm_ck_XiangXi shows or hides this
        /// group and resizes the form.
        /// </summary>
        private System.Windows.Forms.GroupBox jm_gb_XiangXi;
        private JMControls.JMCheckBox jm_ck_XiangXi;
        /// <summary>
        /// This picture box and jm_pb_LiuLan share jm_btn_CKFuJian_Click, which tells them apart by
        /// Name. This one removes the selected attachment.
        /// </summary>
        private System.Windows.Forms.PictureBox jm_pb_QingChu;
        /// <summary>
        /// Adds an attachment through ofd, up to three per record.
        /// </summary>
        private System.Windows.Forms.PictureBox jm_pb_LiuLan;




        /// <summary>
        /// Disposing the container also disposes jm_tt_account, which was created with it, before
        /// the base form releases its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )//Dispose方法
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
       /// <summary>
       /// 设计器支持所需的方法 - 不要使用代码编辑器修改
       /// 此方法的内容。
       /// </summary>
        private void InitializeComponent()//界面布局
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.jm_tt_account = new System.Windows.Forms.ToolTip(this.components);
            this.jm_ckbox_LianXu = new JMControls.JMCheckBox();
            this.jm_cbox_debttype = new JMControls.JMComboBox();
            this.jm_ckbox_shifouhuankuan = new JMControls.JMCheckBox();
            this.jm_dtp_fashengdate = new JMControls.JMTextBox();
            this.textBox1 = new JMControls.JMTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.jm_txt_JKRen = new JMControls.JMTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.jm_cbox_fashengaccount = new JMControls.JMComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.jm_cbox_handler = new JMControls.JMComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.jm_txt_gonghengren = new JMControls.JMTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.jm_dtp_kuankuandate = new JMControls.JMTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.jm_txt_sm = new JMControls.JMTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.GB = new System.Windows.Forms.GroupBox();
            this.jm_pb_QingChu = new System.Windows.Forms.PictureBox();
            this.jm_pb_LiuLan = new System.Windows.Forms.PictureBox();
            this.jm_ck_XiangXi = new JMControls.JMCheckBox();
            this.jm_gb_XiangXi = new System.Windows.Forms.GroupBox();
            this.jm_otxt_nianlilv = new JMControls.JMTextNumCalc();
            this.jm_cbox_FuJian = new JMControls.JMComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.jm_otxt_JKMoney = new JMControls.JMTextNumCalc();
            this.jm_txt_bizhong = new JMControls.JMTextBox();
            this.jm_btn_Save = new JMControls.JMButton();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QingChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_LiuLan)).BeginInit();
            this.jm_gb_XiangXi.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.GB);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.jm_ckbox_LianXu);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Controls.Add(this.jm_btn_Save);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(561, 456);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label15);
            this.panel2.Location = new System.Drawing.Point(1, 15);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(99, 25);
            this.panel2.TabIndex = 1;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label15.Location = new System.Drawing.Point(13, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 16);
            this.label15.TabIndex = 0;
            this.label15.Text = "债权债务";
            // 
            // jm_ckbox_LianXu
            // 
            this.jm_ckbox_LianXu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_ckbox_LianXu.AutoSize = true;
            this.jm_ckbox_LianXu.Location = new System.Drawing.Point(297, 423);
            this.jm_ckbox_LianXu.Name = "jm_ckbox_LianXu";
            this.jm_ckbox_LianXu.Size = new System.Drawing.Size(72, 16);
            this.jm_ckbox_LianXu.TabIndex = 19;
            this.jm_ckbox_LianXu.Text = "连续增加";
            this.jm_ckbox_LianXu.UseVisualStyleBackColor = true;
            // 
            // jm_cbox_debttype
            // 
            this.jm_cbox_debttype.BackColor = System.Drawing.Color.White;
            this.jm_cbox_debttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_debttype.FormattingEnabled = true;
            this.jm_cbox_debttype.Location = new System.Drawing.Point(372, 26);
            this.jm_cbox_debttype.Name = "jm_cbox_debttype";
            this.jm_cbox_debttype.Size = new System.Drawing.Size(130, 20);
            this.jm_cbox_debttype.TabIndex = 5;
            // 
            // jm_ckbox_shifouhuankuan
            // 
            this.jm_ckbox_shifouhuankuan.AutoSize = true;
            this.jm_ckbox_shifouhuankuan.Location = new System.Drawing.Point(277, 55);
            this.jm_ckbox_shifouhuankuan.Name = "jm_ckbox_shifouhuankuan";
            this.jm_ckbox_shifouhuankuan.Size = new System.Drawing.Size(72, 16);
            this.jm_ckbox_shifouhuankuan.TabIndex = 13;
            this.jm_ckbox_shifouhuankuan.Text = "是否还款";
            this.jm_ckbox_shifouhuankuan.UseVisualStyleBackColor = true;
            // 
            // jm_dtp_fashengdate
            // 
            this.jm_dtp_fashengdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_dtp_fashengdate.Location = new System.Drawing.Point(102, 26);
            this.jm_dtp_fashengdate.MaxLen = 30;
            this.jm_dtp_fashengdate.Name = "jm_dtp_fashengdate";
            this.jm_dtp_fashengdate.Size = new System.Drawing.Size(135, 21);
            this.jm_dtp_fashengdate.TabIndex = 1;
            this.jm_dtp_fashengdate.Text = "2011-12-07";
            this.jm_dtp_fashengdate.ZDtype = JMControls.JMDataType.时间型;
            this.jm_dtp_fashengdate.ZFormat = "yyyy-MM-dd";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(230, 307);
            this.textBox1.MaxLen = 30;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.ZEmptyTextTip = "";
            this.textBox1.ZFormat = "yyyy-MM-dd";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Location = new System.Drawing.Point(22, 300);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 170;
            this.label16.Text = "说明";
            // 
            // jm_txt_JKRen
            // 
            this.jm_txt_JKRen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_JKRen.Location = new System.Drawing.Point(372, 59);
            this.jm_txt_JKRen.MaxLen = 50;
            this.jm_txt_JKRen.Name = "jm_txt_JKRen";
            this.jm_txt_JKRen.Size = new System.Drawing.Size(130, 21);
            this.jm_txt_JKRen.TabIndex = 6;
            this.jm_txt_JKRen.ZEmptyTextTip = "--请输入借款人--";
            this.jm_txt_JKRen.ZFormat = "yyyy-MM-dd";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Location = new System.Drawing.Point(275, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 169;
            this.label14.Text = "预计还款日期";
            // 
            // jm_cbox_fashengaccount
            // 
            this.jm_cbox_fashengaccount.BackColor = System.Drawing.Color.White;
            this.jm_cbox_fashengaccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_fashengaccount.FormattingEnabled = true;
            this.jm_cbox_fashengaccount.Location = new System.Drawing.Point(102, 92);
            this.jm_cbox_fashengaccount.Name = "jm_cbox_fashengaccount";
            this.jm_cbox_fashengaccount.Size = new System.Drawing.Size(135, 20);
            this.jm_cbox_fashengaccount.TabIndex = 3;
            this.jm_cbox_fashengaccount.MouseHover += new System.EventHandler(this.jm_cbox_fashengaccount_MouseHover);
            this.jm_cbox_fashengaccount.DropDownClosed += new System.EventHandler(this.jm_cbox_fashengaccount_DropDownClosed);
            this.jm_cbox_fashengaccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_fashengaccount_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Location = new System.Drawing.Point(8, 57);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 168;
            this.label13.Text = "公证人";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(22, 130);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 167;
            this.label12.Text = "经手人";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(8, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 12);
            this.label11.TabIndex = 166;
            this.label11.Text = "年利率";
            // 
            // jm_cbox_handler
            // 
            this.jm_cbox_handler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_handler.FormattingEnabled = true;
            this.jm_cbox_handler.Location = new System.Drawing.Point(102, 127);
            this.jm_cbox_handler.Name = "jm_cbox_handler";
            this.jm_cbox_handler.Size = new System.Drawing.Size(135, 20);
            this.jm_cbox_handler.TabIndex = 4;
            this.jm_cbox_handler.DropDownClosed += new System.EventHandler(this.jm_cbox_handler_DropDownClosed);
            this.jm_cbox_handler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_handler_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(289, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 165;
            this.label10.Text = "币种";
            // 
            // jm_txt_gonghengren
            // 
            this.jm_txt_gonghengren.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_gonghengren.Location = new System.Drawing.Point(87, 53);
            this.jm_txt_gonghengren.MaxLen = 30;
            this.jm_txt_gonghengren.MaxLength = 20;
            this.jm_txt_gonghengren.Name = "jm_txt_gonghengren";
            this.jm_txt_gonghengren.Size = new System.Drawing.Size(135, 21);
            this.jm_txt_gonghengren.TabIndex = 11;
            this.jm_txt_gonghengren.ZEmptyTextTip = "--请输入公证人--";
            this.jm_txt_gonghengren.ZFormat = "yyyy-MM-dd";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(22, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 164;
            this.label9.Text = "发生账户";
            // 
            // jm_dtp_kuankuandate
            // 
            this.jm_dtp_kuankuandate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_dtp_kuankuandate.Location = new System.Drawing.Point(358, 21);
            this.jm_dtp_kuankuandate.MaxLen = 30;
            this.jm_dtp_kuankuandate.Name = "jm_dtp_kuankuandate";
            this.jm_dtp_kuankuandate.Size = new System.Drawing.Size(130, 21);
            this.jm_dtp_kuankuandate.TabIndex = 12;
            this.jm_dtp_kuankuandate.Text = "2011-12-07";
            this.jm_dtp_kuankuandate.ZDtype = JMControls.JMDataType.时间型;
            this.jm_dtp_kuankuandate.ZFormat = "yyyy-MM-dd";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(289, 63);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 159;
            this.label4.Text = "借(还)款人";
            // 
            // jm_txt_sm
            // 
            this.jm_txt_sm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_txt_sm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_sm.Location = new System.Drawing.Point(102, 299);
            this.jm_txt_sm.MaxLen = 255;
            this.jm_txt_sm.Multiline = true;
            this.jm_txt_sm.Name = "jm_txt_sm";
            this.jm_txt_sm.Size = new System.Drawing.Size(400, 36);
            this.jm_txt_sm.TabIndex = 18;
            this.jm_txt_sm.ZEmptyTextTip = "--请输入说明--";
            this.jm_txt_sm.ZFormat = "yyyy-MM-dd";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(22, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 158;
            this.label3.Text = "借(还)款金额";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(289, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 157;
            this.label2.Text = "债权债务类别";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(22, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 156;
            this.label1.Text = "发生日期";
            // 
            // GB
            // 
            this.GB.Controls.Add(this.jm_pb_QingChu);
            this.GB.Controls.Add(this.jm_pb_LiuLan);
            this.GB.Controls.Add(this.jm_ck_XiangXi);
            this.GB.Controls.Add(this.jm_gb_XiangXi);
            this.GB.Controls.Add(this.jm_cbox_FuJian);
            this.GB.Controls.Add(this.label7);
            this.GB.Controls.Add(this.jm_otxt_JKMoney);
            this.GB.Controls.Add(this.jm_txt_bizhong);
            this.GB.Controls.Add(this.label1);
            this.GB.Controls.Add(this.label2);
            this.GB.Controls.Add(this.label3);
            this.GB.Controls.Add(this.jm_txt_sm);
            this.GB.Controls.Add(this.label4);
            this.GB.Controls.Add(this.label9);
            this.GB.Controls.Add(this.label10);
            this.GB.Controls.Add(this.jm_cbox_handler);
            this.GB.Controls.Add(this.label12);
            this.GB.Controls.Add(this.jm_cbox_fashengaccount);
            this.GB.Controls.Add(this.jm_txt_JKRen);
            this.GB.Controls.Add(this.label16);
            this.GB.Controls.Add(this.textBox1);
            this.GB.Controls.Add(this.jm_dtp_fashengdate);
            this.GB.Controls.Add(this.jm_cbox_debttype);
            this.GB.Location = new System.Drawing.Point(18, 53);
            this.GB.Name = "GB";
            this.GB.Size = new System.Drawing.Size(525, 354);
            this.GB.TabIndex = 0;
            this.GB.TabStop = false;
            // 
            // jm_pb_QingChu
            // 
            this.jm_pb_QingChu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jm_pb_QingChu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_QingChu.Image = global::lc.Properties.Resources.减少;
            this.jm_pb_QingChu.Location = new System.Drawing.Point(482, 261);
            this.jm_pb_QingChu.Name = "jm_pb_QingChu";
            this.jm_pb_QingChu.Size = new System.Drawing.Size(20, 20);
            this.jm_pb_QingChu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_QingChu.TabIndex = 304;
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
            this.jm_pb_LiuLan.Location = new System.Drawing.Point(456, 261);
            this.jm_pb_LiuLan.Name = "jm_pb_LiuLan";
            this.jm_pb_LiuLan.Size = new System.Drawing.Size(20, 20);
            this.jm_pb_LiuLan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_LiuLan.TabIndex = 303;
            this.jm_pb_LiuLan.TabStop = false;
            this.jm_pb_LiuLan.MouseLeave += new System.EventHandler(this.jm_pb_LiuLan_MouseLeave);
            this.jm_pb_LiuLan.Click += new System.EventHandler(this.jm_btn_CKFuJian_Click);
            this.jm_pb_LiuLan.MouseEnter += new System.EventHandler(this.jm_pb_LiuLan_MouseEnter);
            // 
            // jm_ck_XiangXi
            // 
            this.jm_ck_XiangXi.AutoSize = true;
            this.jm_ck_XiangXi.Checked = true;
            this.jm_ck_XiangXi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.jm_ck_XiangXi.Location = new System.Drawing.Point(101, 159);
            this.jm_ck_XiangXi.Name = "jm_ck_XiangXi";
            this.jm_ck_XiangXi.Size = new System.Drawing.Size(72, 16);
            this.jm_ck_XiangXi.TabIndex = 8;
            this.jm_ck_XiangXi.Text = "详细选项";
            this.jm_ck_XiangXi.UseVisualStyleBackColor = true;
            this.jm_ck_XiangXi.CheckedChanged += new System.EventHandler(this.jm_ck_XiangXi_CheckedChanged);
            // 
            // jm_gb_XiangXi
            // 
            this.jm_gb_XiangXi.Controls.Add(this.label11);
            this.jm_gb_XiangXi.Controls.Add(this.jm_otxt_nianlilv);
            this.jm_gb_XiangXi.Controls.Add(this.label13);
            this.jm_gb_XiangXi.Controls.Add(this.jm_txt_gonghengren);
            this.jm_gb_XiangXi.Controls.Add(this.label14);
            this.jm_gb_XiangXi.Controls.Add(this.jm_dtp_kuankuandate);
            this.jm_gb_XiangXi.Controls.Add(this.jm_ckbox_shifouhuankuan);
            this.jm_gb_XiangXi.Location = new System.Drawing.Point(14, 160);
            this.jm_gb_XiangXi.Name = "jm_gb_XiangXi";
            this.jm_gb_XiangXi.Size = new System.Drawing.Size(500, 90);
            this.jm_gb_XiangXi.TabIndex = 9;
            this.jm_gb_XiangXi.TabStop = false;
            // 
            // jm_otxt_nianlilv
            // 
            this.jm_otxt_nianlilv.Location = new System.Drawing.Point(88, 20);
            this.jm_otxt_nianlilv.Name = "jm_otxt_nianlilv";
            this.jm_otxt_nianlilv.ReadOnly = false;
            this.jm_otxt_nianlilv.Size = new System.Drawing.Size(135, 21);
            this.jm_otxt_nianlilv.TabIndex = 10;
            this.jm_otxt_nianlilv.ZBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jm_otxt_nianlilv.ZMedian = 2;
            this.jm_otxt_nianlilv.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // jm_cbox_FuJian
            // 
            this.jm_cbox_FuJian.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.jm_cbox_FuJian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_FuJian.FormattingEnabled = true;
            this.jm_cbox_FuJian.Location = new System.Drawing.Point(102, 261);
            this.jm_cbox_FuJian.Name = "jm_cbox_FuJian";
            this.jm_cbox_FuJian.Size = new System.Drawing.Size(348, 20);
            this.jm_cbox_FuJian.TabIndex = 14;
            this.jm_cbox_FuJian.DropDownClosed += new System.EventHandler(this.jm_cbox_FuJian_DropDownClosed);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 265);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 304;
            this.label7.Text = "附件";
            // 
            // jm_otxt_JKMoney
            // 
            this.jm_otxt_JKMoney.Location = new System.Drawing.Point(102, 58);
            this.jm_otxt_JKMoney.Name = "jm_otxt_JKMoney";
            this.jm_otxt_JKMoney.ReadOnly = false;
            this.jm_otxt_JKMoney.Size = new System.Drawing.Size(135, 21);
            this.jm_otxt_JKMoney.TabIndex = 2;
            this.jm_otxt_JKMoney.ZBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jm_otxt_JKMoney.ZMedian = 2;
            this.jm_otxt_JKMoney.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // jm_txt_bizhong
            // 
            this.jm_txt_bizhong.BackColor = System.Drawing.Color.White;
            this.jm_txt_bizhong.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_bizhong.Location = new System.Drawing.Point(372, 92);
            this.jm_txt_bizhong.MaxLen = 30;
            this.jm_txt_bizhong.Name = "jm_txt_bizhong";
            this.jm_txt_bizhong.ReadOnly = true;
            this.jm_txt_bizhong.Size = new System.Drawing.Size(130, 21);
            this.jm_txt_bizhong.TabIndex = 7;
            this.jm_txt_bizhong.ZEmptyTextTip = "";
            this.jm_txt_bizhong.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_Save
            // 
            this.jm_btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_Save.Location = new System.Drawing.Point(388, 418);
            this.jm_btn_Save.Name = "jm_btn_Save";
            this.jm_btn_Save.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Save.TabIndex = 20;
            this.jm_btn_Save.Text = "保存&s";
            this.jm_btn_Save.UseVisualStyleBackColor = true;
            this.jm_btn_Save.Click += new System.EventHandler(this.jm_btn_Save_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_Cancel.Location = new System.Drawing.Point(469, 418);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Cancel.TabIndex = 21;
            this.jm_btn_Cancel.Text = "取消&n";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(11, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(503, 143);
            this.label5.TabIndex = 293;
            this.label5.Text = "说明：\r\n\r\n1.“债权”指您未来收取款项的权利（如：他人欠你的款和物，也就是通常叫的债主）\r\n\r\n    从会计意义上包括应收账款、应收票据、预付账款、其他应收款、应收股利、应收\r\n    \r\n    利息和应收补贴款等。\r\n\r\n2.“债务”是指您未来支付款项的义务（如：你欠他人的款和物到期需要归还）；\r\n\r\n    从会计意义上包括各种借款、应付及预收款项等。\r\n";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(106, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 294;
            this.label6.Text = "名词解释";
            this.label6.MouseLeave += new System.EventHandler(this.label6_MouseLeave);
            this.label6.MouseEnter += new System.EventHandler(this.label6_MouseDown);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Location = new System.Drawing.Point(18, 56);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(525, 172);
            this.panel3.TabIndex = 295;
            this.panel3.Visible = false;
            // 
            // FrmDebtAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 517);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDebtAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "债权债务维护";
            this.ZHelpPaht = "doc.htm#_Toc304367341";//帮助文档位置,在帮助文档生成器的可视化工具中，在树节点的属性中的“开发信息”-“帮助路径”中获取。
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmDebtAdd_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.GB.ResumeLayout(false);
            this.GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QingChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_LiuLan)).EndInit();
            this.jm_gb_XiangXi.ResumeLayout(false);
            this.jm_gb_XiangXi.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Container created first in InitializeComponent. It owns the tooltip and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 数据访问层
        /// <summary>
        /// Data-access objects shared by all methods. Several methods replace them with new
        /// instances, but zdmx is set only by ZQZWType and the account drop-down handler, so
        /// DebtADD and DebtUpdate rely on Load having run first.
        /// </summary>
        private dal.income ince;
        private dal.account acc;
        private dal.User us;
        private dal.DataZDMX zdmx;
        #endregion

        /// <summary>
        /// Compared against "ADD" and "Update". Any other value, including the empty default left
        /// by the parameterless constructor, makes Load skip both record branches and makes Save go
        /// to DebtUpdate.
        /// </summary>
        private string MoShi = "";
        /// <summary>
        /// In Update mode, the ID of the record being edited. In ADD mode with GL set, the ID of
        /// the record the new one is linked to and prefilled from.
        /// </summary>
        private string BianHao = "";
        /// <summary>
        /// glid is the glID shared by linked records. It is only set when GL is not empty.
        /// </summary>
        private string glid = "";
        /// <summary>
        /// Account ID of the stored record, set by Load in both record branches. DebtUpdate
        /// compares it with the selected account to decide how to move balances, and reads the qcjk
        /// row from it.
        /// </summary>
        private string cunfangaccount = "";//存放账户
        /// <summary>
        /// Stored amount as text: incomemoney when that is positive, otherwise expensemoney. It is
        /// set only in Update mode, and DebtUpdate parses it with Convert.ToDecimal.
        /// </summary>
        private string cunfangmoney = "";//存放金额
        /// <summary>
        /// Stored type name from DataZDMX_2.name, set only in Update mode. DebtUpdate compares it
        /// with the type combo's Text to tell whether the type was changed.
        /// </summary>
        private string cunfangtype = "";//存放类别
        /// <summary>
        /// Type text used to preselect the type combo in ADD mode. When it is not empty, Load
        /// prefills the form from record BianHao and DebtADD links the new record to that record
        /// through glID.
        /// </summary>
        private string GL = "";//另行增加根据传过来的关联业务类型自动增加账户
        /// <summary>
        /// Once the account check dialog returns Yes, later account choices skip it. The caller can
        /// also pass true to skip the check from the start.
        /// </summary>
        private bool YZ = false;//账户密码验证 只验证一次即可

        /// <summary>
        /// Leaves every field at its default, so MoShi is empty and no record is loaded.
        /// </summary>
        public FrmDebtAdd()//调用构造函数
        {
            InitializeComponent();
        }
        /// <summary>
        /// The fields are stored after InitializeComponent and are read later, in Load and on Save,
        /// not here. _moshi is matched as "ADD" or "Update", _ID is the record ID, and _guanlian is
        /// the linked type text.
        /// </summary>
        public FrmDebtAdd(string _moshi,string _ID,string _guanlian,bool _YZ)
        {
            InitializeComponent();
            MoShi = _moshi;
            BianHao = _ID;
            GL = _guanlian;
            YZ = _YZ;
        }
        #region 增删该的当前业务方法
        /// <summary>
        /// SQL文本转义
        /// </summary>
        private static string SqlText(string text)
        {
            // Doubles every single quote so the value can sit inside a quoted SQL literal, and
            // turns null into "". Example: it's becomes it''s, which the database reads back as
            // it's.
            return text == null ? "" : text.Replace("'", "''");
        }
        /// <summary>
        /// 自动编号
        /// </summary>
        private void AutoID()
        {
            // A new data object is made on each call. IncomeBianHao receives today's date as eight
            // digits (yyyyMMdd) and returns the ID shown in textBox1.
            ince = new dal.income();
            textBox1.Text = ince.IncomeBianHao(DateTime.Now.ToString("yyyyMMdd"));
        }
        /// <summary>
        /// 账户
        /// </summary>
        private void AccoutFill()
        {
            acc = new dal.account();
            // The where clause leaves out accounts whose type name is 银行卡定期 or 定期存折, so those are
            // never offered as a choice.
            jm_cbox_fashengaccount.DataSource = acc.AccountFillWithMore("where DataZDMX.name<>'银行卡定期' and DataZDMX.name<>'定期存折'");
            jm_cbox_fashengaccount.ValueMember = "accountID";
            jm_cbox_fashengaccount.DisplayMember = "accountname";
            // Clears the selection that binding makes, so Text starts empty and the empty check in
            // the save paths forces a real choice.
            jm_cbox_fashengaccount.SelectedIndex = -1;
        }
        private void ZQZWType()
        {
            // Binds the 债权债务 entries of the dictionary, showing name and using mxID as the value.
            // The save paths look the mxID up again by name rather than using SelectedValue.
            zdmx = new dal.DataZDMX();
            jm_cbox_debttype.DataSource = zdmx.FillZD("债权债务", "", true);
            jm_cbox_debttype.DisplayMember = "name";
            jm_cbox_debttype.ValueMember = "mxID";
        }
        /// <summary>
        /// 增加币种
        /// </summary>
        private void BiZhong()
        {
        }
        /// <summary>
        /// 经手人
        /// </summary>
        private void UserFill()
        {
            // Binds every user row, showing zsname and using bianhao as the value saved to
            // handler. It is called again after the member form closes so new entries appear.
            us = new dal.User();
            jm_cbox_handler.DataSource = us.UserFill("*", "");
            jm_cbox_handler.DisplayMember = "zsname";
            jm_cbox_handler.ValueMember = "bianhao";
        }
        /// <summary>
        /// 增加业务
        /// </summary>
        private void DebtADD()
        {
            // Fresh data objects for this save. zdmx is not renewed here and comes from Load.
            ince = new dal.income();
            acc = new dal.account();
            System.Collections.Generic.List<string> listsql = new System.Collections.Generic.List<string>();//SQL集合
            // Goes to the incomemoney column. It is set only for 我向他人借款 and 他人向我还款, the two types
            // that add to the account.
            decimal debitmoney = 0.00M;//借出金额
            // Goes to the expensemoney column. It is set only for 我向他人还款 and 他人向我借款, the two types
            // that take from the account; the other amount of the pair stays 0.
            decimal creditmoney = 0.00M;//借入金额
            // Repaid flag written to hkwb; it becomes "1" only when the checkbox is checked.
            string hkwb = "0";
            // The checks run in this order. Each one shows a warning and returns before anything
            // is queued or written, so a failed check leaves the database unchanged.
            if (jm_dtp_fashengdate.Text == "")
            {
                MessageBox.Show("日期不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_debttype.Text == "")
            {
                MessageBox.Show("类别不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_otxt_JKMoney.Text == "")
            {
                MessageBox.Show("借款金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A non-empty amount that parses to zero is refused like an empty one, and the box is
            // reset to 0.00 for the next try.
            if (Convert.ToDecimal(jm_otxt_JKMoney.Text) == 0)
            {
                MessageBox.Show("借款金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_JKMoney.Text = "0.00";
                return;
            }
            if (jm_txt_JKRen.Text == "")
            {
                MessageBox.Show("借款人不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_fashengaccount.Text == "")
            {
                MessageBox.Show("发生账户不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_handler.Text == "")
            {
                MessageBox.Show("经手人不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The "更多…" entry passes the empty check, so it is replaced by the first user in the
            // list before its SelectedValue is saved.
            if (jm_cbox_handler.Text == "更多…")
            {
                jm_cbox_handler.SelectedIndex = 0;
            }
            // Reads the chosen account once. The joined DataZDMX.name gives the account kind,
            // Overdraftlinit1 the overdraft limit, and Vurrentbalance1 the balance used both for
            // the check and for the new value below.
            System.Data.DataTable dt = acc.AccountFill("*", "where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'");
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    decimal yue;
                    // Only the two types that take money from the account are checked. For a 信用卡
                    // account the spendable sum is the limit plus the balance: a limit of 5000 and
                    // a balance of -1200 give 3800, so an amount of 4000 is refused while 3000
                    // passes.
                    if (jm_cbox_debttype.Text == "我向他人还款")//我向他人还款
                    {
                        if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            yue = Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                MessageBox.Show("当前发生账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            // Other account kinds must hold at least the amount; for example, a
                            // balance of 200 refuses an amount of 250.
                            if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                MessageBox.Show("当前发生账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    else if (jm_cbox_debttype.Text == "他人向我借款")//他人向我借款
                    {
                        // Same rule as 我向他人还款, since lending to someone also takes money out of
                        // the account.
                        if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            yue = Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                MessageBox.Show("当前发生账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                MessageBox.Show("当前发生账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // If the account ID returns no row, the save stops with a prompt to add an
                    // account first.
                    MessageBox.Show("请先增加账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            string zqzwid = "";//储存债权债务类型
            // mxID of the chosen type, saved in zqzwlb. It is looked up by the type's name,
            // escaped with SqlText.
            string zhaccounttypeID = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='" + SqlText(jm_cbox_debttype.Text) + "'");
            // The account's type ID is copied into the new record as accounttypeID. The mrz value
            // of the entry named in DataZDMX_1.name is copied in as beizhuone.
            string accounttypeID = dt.Rows[0]["accounttype"].ToString();
            string beizhuone = zdmx.GetName("DataZDMX.mrz", "where DataZDMX.name='" + SqlText(dt.Rows[0]["DataZDMX_1.name"].ToString()) + "'");
            if (jm_ckbox_shifouhuankuan.Checked)
            {
                hkwb = "1";
            }
            // Each type queues one statement that writes the new balance as an absolute value,
            // computed from the balance read above. Example: a balance of 1000 with 他人向我借款 of 300
            // gives 700; a balance of 1000 with 他人向我还款 of 300 gives 1300.
            if (jm_cbox_debttype.Text == "我向他人借款")
            {
                debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                decimal shengyu = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_JKMoney.Text);
                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
            }
            else if (jm_cbox_debttype.Text == "我向他人还款")
            {
                creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                decimal shengyu = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_JKMoney.Text);
                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
            }
            else if (jm_cbox_debttype.Text == "他人向我借款")
            {
                creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                decimal shengyu = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_JKMoney.Text);
                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
            }
            else if (jm_cbox_debttype.Text == "他人向我还款")
            {
                debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                decimal shengyu = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_JKMoney.Text);
                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
            }
            // Linking to the record passed in as BianHao. If that record already has a glID, the
            // new record reuses it, so every linked record shares one value. If not, the source
            // record is stamped with glid, the value taken from IncomeAutoID in Load. This
            // update is queued before the insert and passed in the same list.
            if (GL != "")
            {
                string qryStr = ince.selectsz("glID", "where ID='" + BianHao + "'");
                if (qryStr != "")
                {
                    glid = qryStr;
                }
                else
                {
                    listsql.Add("update income set glID='" + glid + "' where ID='" + BianHao + "'");
                }
            }
            // ywlx gets the mxID of 债务 for the two "我向他人" types and of 债权 for the two "他人向我"
            // types. A type outside these four leaves it empty.
            if (jm_cbox_debttype.Text == "我向他人借款" || jm_cbox_debttype.Text == "我向他人还款")
            {
                zqzwid = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
            }
            else if (jm_cbox_debttype.Text == "他人向我借款" || jm_cbox_debttype.Text == "他人向我还款")
            {
                zqzwid = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
            }
            // Items become the '#'-joined list saved in beizhutwo. In ADD mode every item came
            // from a pick in this dialog, so Tag segment i is the source of item i, and each file
            // is copied to Image under its item name. The copies are made before the SQL runs, and
            // File.Copy throws if a file with that name is already in Image.
            string fujian = "";
            for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
            {
                if (i == 0)
                {
                    fujian = jm_cbox_FuJian.Items[i].ToString();
                }
                else
                {
                    fujian = fujian + "#" + jm_cbox_FuJian.Items[i].ToString();
                }
                System.IO.File.Copy(jm_cbox_FuJian.Tag.ToString().Split('#')[i], Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Items[i].ToString());
            }
            // Queued after the balance statement and after the glID stamp, so the list runs in
            // that order. Values are quoted and escaped with SqlText, except the two amounts and
            // hkwb, which are built here from numbers and fixed strings.
            listsql.Add("insert into income(ID,glID,incomedate,zqzwlb,incomemoney,expensemoney,ywlx,jkr,account,bz,nlv,handler,yjhkrq,hkwb,beizhu,accounttypeID,gzr,beizhuone,beizhutwo) " +
                "values('" + SqlText(textBox1.Text) + "','" + SqlText(glid) + "','" + SqlText(jm_dtp_fashengdate.Text) + "','" + SqlText(zhaccounttypeID) + "','" + debitmoney + "','" + creditmoney + "','" + SqlText(zqzwid) + "','" + SqlText(jm_txt_JKRen.Text) + "'," +
                "'" + SqlText(jm_cbox_fashengaccount.SelectedValue.ToString()) + "','" + SqlText(jm_txt_bizhong.Tag.ToString()) + "','" + SqlText(jm_otxt_nianlilv.Text) + "'," +
                "'" + SqlText(jm_cbox_handler.SelectedValue.ToString()) + "','" + SqlText(jm_dtp_kuankuandate.Text) + "','" + hkwb + "','" + SqlText(jm_txt_sm.Text) + "','" + SqlText(accounttypeID) + "','" + SqlText(jm_txt_gonghengren.Text) + "'" +
                ",'" + SqlText(beizhuone) + "','" + SqlText(fujian) + "')");
            // IncomeAdd receives every queued statement. Only a true result marks the data as
            // saved, logs the action, and closes or resets the form.
            if (ince.IncomeAdd(listsql))
            {
                _isSaveData = true;
                RiZhiGuanLi.RiZhi("增加债权债务");
                // Without continuous add the form closes here; otherwise the fields are reset for
                // the next record.
                if (!(jm_ckbox_LianXu.Checked))
                {
                    this.Close();
                }
                else
                {
                    // The reset puts both dates back to today and the amount and rate to 0.00, and
                    // clears type, account, handler and currency, so the next save has to pass
                    // every check again. Detail visibility and cunfangaccount are left as they
                    // were.
                    jm_dtp_fashengdate.Text = DateTime.Now.ToString("yyyy-MM-dd");          
                    jm_cbox_debttype.SelectedIndex = -1;
                    jm_otxt_JKMoney.Text = "0.00";
                    jm_txt_JKRen.Text = "";
                    jm_cbox_fashengaccount.SelectedIndex = -1;
                    jm_txt_bizhong.Text = "";
                    jm_otxt_nianlilv.Text = "0.00";
                    jm_cbox_handler.SelectedIndex = -1;
                    jm_txt_gonghengren.Text = "";
                    jm_dtp_kuankuandate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                    jm_ckbox_shifouhuankuan.Checked = false;
                    jm_txt_sm.Text = "";
                    // The saved attachments are not copied again with the next entry.
                    jm_cbox_FuJian.Items.Clear();
                    jm_cbox_FuJian.Tag = null;
                    // The next record needs its own ID, which is also the prefix of its attachment
                    // names.
                    AutoID();
                    if (GL != "")
                    {
                        // A fresh value is taken in case the next save finds no glID on the source
                        // record and uses glid.
                        glid = ince.IncomeAutoID();
                    }
                }
            }
        }
        /// <summary>
        /// 修改业务
        /// </summary>
        private void DebtUpdate()
        {
            // Same data objects as in DebtADD; zdmx again comes from Load or the account
            // drop-down.
            ince = new dal.income();
            acc = new dal.account();
            System.Collections.Generic.List<string> listsql = new System.Collections.Generic.List<string>();//SQL集合
            decimal debitmoney = 0.00M;//借出金额
            decimal creditmoney = 0.00M;//借入金额
            string zqzwid = "";
            string hkwb = "0";
            // Stays empty unless the account was changed. In that case it holds an extra
            // ",beizhuone=..." clause that is appended to the UPDATE at the end.
            string ghaccountbeizhuone = "";
            // Same checks in the same order as DebtADD, each returning before anything is queued.
            if (jm_dtp_fashengdate.Text == "")
            {
                MessageBox.Show("日期不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_debttype.Text == "")
            {
                MessageBox.Show("类别不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_otxt_JKMoney.Text == "")
            {
                MessageBox.Show("借款金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Convert.ToDecimal(jm_otxt_JKMoney.Text) == 0)
            {
                MessageBox.Show("借款金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_JKMoney.Text = "0.00";
                return;
            }
            if (jm_txt_JKRen.Text == "")
            {
                MessageBox.Show("借款人不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_fashengaccount.Text == "")
            {
                MessageBox.Show("发生账户不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_handler.Text == "")
            {
                MessageBox.Show("经手人不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_handler.Text == "更多…")
            {
                jm_cbox_handler.SelectedIndex = 0;
            }
            // As in DebtADD, zhaccounttypeID is the mxID of the chosen type and goes into zqzwlb.
            string zhaccounttypeID = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='" + SqlText(jm_cbox_debttype.Text) + "'");//储存债权债务类型
            // Here the account type comes from a separate AccountZD lookup rather than from dt.
            string accounttypeID = acc.AccountZD("accounttype", "where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'");
            System.Data.DataTable dt = acc.AccountFill("*", "where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'");//发生账户
            // qcjk is the row of the account the record was stored with. It is needed whenever the
            // old amount has to be taken back from that account.
            System.Data.DataTable qcjk = acc.AccountFill("*", "where accountID='" + cunfangaccount + "'");//存放账户
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    // Four branches cover the combinations of account kept or changed and type
                    // kept or changed. Each branch first settles linked records, then queues
                    // balance updates that undo the stored entry and apply the edited one.
                    if (cunfangaccount == jm_cbox_fashengaccount.SelectedValue.ToString() && cunfangtype == jm_cbox_debttype.Text)//存放和发生账户相同 存放和发生类型相同
                    {
                        // Linked records are checked only when the amount changed, and the first
                        // other record with the same glID decides the prompt. For 收入 or 支出, Yes
                        // also sets that record's amount, No keeps it and goes on, and Cancel
                        // stops. For 债务 or 债权, No stops.
                        if (Convert.ToDecimal(cunfangmoney) != Convert.ToDecimal(jm_otxt_JKMoney.Text))
                        {
                            System.Data.DataTable dtince = this.ince.IncomeFill("*", "where ID='" + textBox1.Text + "'");
                            if (dtince != null)
                            {
                                if (dtince.Rows.Count > 0)
                                {
                                    if (dtince.Rows[0]["glID"].ToString() != "")
                                    {
                                        // Rows[0] is the first record of the group other than this
                                        // one; other records in the group are not looked at.
                                        System.Data.DataTable dx = this.ince.IncomeFill("*", "where glID='" + dtince.Rows[0]["glID"].ToString() + "' and ID<>'" + textBox1.Text + "'");
                                        if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "收入")
                                        {
                                            DialogResult result = MessageBox.Show("此记录有相关的代收记录，是否修改，选择“是”将会修改对应的代收记录，选择“否”将会影响账户的当前余额！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                            if (DialogResult.Yes == result)
                                            {
                                                // The linked record gets the amount text exactly as
                                                // it appears in the box.
                                                listsql.Add("update income set incomemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                            }
                                            else if (DialogResult.Cancel == result)
                                            {
                                                // Cancel returns before IncomeAdd, so the statements
                                                // queued so far are dropped.
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "支出")
                                        {
                                            DialogResult result = MessageBox.Show("此记录有相关的代支记录，是否修改，选择“是”将会修改对应的代收记录，选择“否”将会影响账户的当前余额！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                            if (DialogResult.Yes == result)
                                            {
                                                listsql.Add("update income set expensemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                            }
                                            else if (DialogResult.Cancel == result)
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债务")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此记录有相关的债务记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债权")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此记录有相关的债权记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Account and type are the same, so only the difference between the new
                        // and stored amounts moves the balance. Example: stored 500 and new 800
                        // give a difference of 300, which is added to the balance; new 200 gives
                        // 300, which is taken off after a balance check.
                        if (jm_cbox_debttype.Text == "我向他人借款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (Convert.ToDecimal(cunfangmoney) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                decimal chazhi = Convert.ToDecimal(jm_otxt_JKMoney.Text) - Convert.ToDecimal(cunfangmoney);
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加账户和当前业务的差值
                            }
                            else
                            {
                                // Lowering a borrowed amount takes money back out, so the account
                                // must cover the difference: the limit plus the balance for 信用卡,
                                // otherwise the balance alone. Equal amounts land here with a
                                // difference of 0.
                                decimal chazhi = Convert.ToDecimal(cunfangmoney) - Convert.ToDecimal(jm_otxt_JKMoney.Text);
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                // Rounded to two places before it is written, unlike the values in
                                // DebtADD.
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减账户和当前业务的差值
                            }
                        }
                        else if (jm_cbox_debttype.Text == "我向他人还款")
                        {
                            // A larger repayment takes more out and is checked against the
                            // balance; a smaller one gives the difference back to the account.
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (Convert.ToDecimal(cunfangmoney) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                decimal chazhi = Convert.ToDecimal(jm_otxt_JKMoney.Text) - Convert.ToDecimal(cunfangmoney);
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减账户和当前业务的差值
                            }
                            else
                            {
                                decimal chazhi = Convert.ToDecimal(cunfangmoney) - Convert.ToDecimal(jm_otxt_JKMoney.Text);
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加账户和当前业务的差值
                            }
                        }
                        else if (jm_cbox_debttype.Text == "他人向我借款")
                        {
                            // Lending follows the same rule as repaying: an increase is checked
                            // and subtracted, and a decrease is added back.
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (Convert.ToDecimal(cunfangmoney) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                decimal chazhi = Convert.ToDecimal(jm_otxt_JKMoney.Text) - Convert.ToDecimal(cunfangmoney);
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减账户和当前业务的差值
                            }
                            else
                            {
                                decimal chazhi = Convert.ToDecimal(cunfangmoney) - Convert.ToDecimal(jm_otxt_JKMoney.Text);
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加账户和当前业务的差值
                            }
                        }
                        else if (jm_cbox_debttype.Text == "他人向我还款")
                        {
                            // A repayment received follows the borrowing rule: an increase is
                            // added, and a decrease is checked and subtracted.
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (Convert.ToDecimal(cunfangmoney) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                            {
                                decimal chazhi = Convert.ToDecimal(jm_otxt_JKMoney.Text) - Convert.ToDecimal(cunfangmoney);
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加账户和当前业务的差值
                            }
                            else
                            {
                                decimal chazhi = Convert.ToDecimal(cunfangmoney) - Convert.ToDecimal(jm_otxt_JKMoney.Text);
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < chazhi)
                                    {
                                        MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                        
                                        return;
                                    }
                                }
                                decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - chazhi, 2);
                                listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减账户和当前业务的差值
                            }
                        }
                    }
                    else if (cunfangaccount != jm_cbox_fashengaccount.SelectedValue.ToString() && cunfangtype == jm_cbox_debttype.Text)
                    {
                        // With the account changed, the second operand is true, so the
                        // linked-record prompt runs whenever the record has a glID. Yes here also
                        // moves the linked 收入 or 支出 record to the new account.
                        if (Convert.ToDecimal(cunfangmoney) != Convert.ToDecimal(jm_otxt_JKMoney.Text) || cunfangaccount != jm_cbox_fashengaccount.SelectedValue.ToString())
                        {
                            System.Data.DataTable dtince = this.ince.IncomeFill("*", "where ID='" + textBox1.Text + "'");
                            if (dtince != null)
                            {
                                if (dtince.Rows.Count > 0)
                                {
                                    if (dtince.Rows[0]["glID"].ToString() != "")
                                    {
                                        System.Data.DataTable dx = this.ince.IncomeFill("*", "where glID='" + dtince.Rows[0]["glID"].ToString() + "' and ID<>'" + textBox1.Text + "'");
                                        if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "收入")
                                        {
                                            DialogResult result = MessageBox.Show("此记录有相关的代收记录，是否修改，选择“是”将会修改对应的代收记录，选择“否”将会影响账户的当前余额！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                            if (DialogResult.Yes == result)
                                            {
                                                listsql.Add("update income set account='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "',incomemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                            }
                                            else if (DialogResult.Cancel == result)
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "支出")
                                        {
                                            DialogResult result = MessageBox.Show("此记录有相关的代支记录，是否修改，选择“是”将会修改对应的代收记录，选择“否”将会影响账户的当前余额！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                            if (DialogResult.Yes == result)
                                            {
                                                listsql.Add("update income set account='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "',expensemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                            }
                                            else if (DialogResult.Cancel == result)
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债务")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此记录有相关的债务记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债权")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此记录有相关的债权记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The old account loses the borrowed amount it had gained, after a check
                        // against its balance (or limit plus balance for 信用卡), and the new account
                        // gains the new amount. Example: old balance 1000 with 500 stored, new
                        // account balance 200 with 600 entered: the old account becomes 500 and
                        // the new one 800.
                        if (jm_cbox_debttype.Text == "我向他人借款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (qcjk.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal qcjkshengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + qcjkshengyu + "' where accountID='" + cunfangaccount + "'");//账户还原到原始余额
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'");//新帐户计算当前余额
                        }
                        // The new account must cover the new repayment. The old account gets the
                        // stored amount back and the new account loses the new amount.
                        if (jm_cbox_debttype.Text == "我向他人还款")
                        {
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                   
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal qcjkshengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + qcjkshengyu + "' where accountID='" + cunfangaccount + "'");//账户还原到原始余额
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
                        }
                        // Same pattern as a repayment: check the new account, return the stored
                        // amount to the old one, and take the new amount from the new one.
                        if (jm_cbox_debttype.Text == "他人向我借款")
                        {
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                   
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                   
                                    return;
                                }
                            }
                            decimal qcjkshengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + qcjkshengyu + "' where accountID='" + cunfangaccount + "'");//账户还原到原始余额
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
                        }
                        // Mirror of borrowing: the old account loses the stored receipt after a
                        // check, and the new account gains the new amount.
                        if (jm_cbox_debttype.Text == "他人向我还款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (qcjk.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal qcjkshengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + qcjkshengyu + "' where accountID='" + cunfangaccount + "'");//账户还原到原始余额
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
                        }
                    }
                    else if (cunfangaccount == jm_cbox_fashengaccount.SelectedValue.ToString() && cunfangtype != jm_cbox_debttype.Text)
                    {
                        // Here the prompt condition compares the two amounts, and compares
                        // cunfangtype with the type combo's SelectedValue.
                        if (Convert.ToDecimal(cunfangmoney) != Convert.ToDecimal(jm_otxt_JKMoney.Text) || cunfangtype != jm_cbox_debttype.SelectedValue.ToString())
                        {
                            System.Data.DataTable dtince = this.ince.IncomeFill("*", "where ID='" + textBox1.Text + "'");
                            if (dtince != null)
                            {
                                if (dtince.Rows.Count > 0)
                                {
                                    if (dtince.Rows[0]["glID"].ToString() != "")
                                    {
                                        System.Data.DataTable dx = this.ince.IncomeFill("*", "where glID='" + dtince.Rows[0]["glID"].ToString() + "' and ID<>'" + textBox1.Text + "'");
                                        if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "收入")
                                        {
                                            // In this branch Yes sets only the linked record's
                                            // amount, and the message wording differs from the one
                                            // used when only the amount changed.
                                            DialogResult result = MessageBox.Show("此记录有相关的代收记录，是否修改，选择“是”只修改本条记录并且将会影响账户的当前余额不正确，选择“否”将返回当前界面！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                            if (DialogResult.Yes == result)
                                            {
                                                listsql.Add("update income set incomemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                            }
                                            else if (DialogResult.Cancel == result)
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "支出")
                                        {
                                            DialogResult result = MessageBox.Show("此记录有相关的代支记录，是否修改，选择“是”只修改本条记录并且将会影响账户的当前余额不正确，选择“否”将返回当前界面！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                            if (DialogResult.Yes == result)
                                            {
                                                listsql.Add("update income set expensemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                            }
                                            else if (DialogResult.Cancel == result)
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债务")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此记录有相关的债务记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                return;
                                            }
                                        }
                                        else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债权")
                                        {
                                            if (DialogResult.No == MessageBox.Show("此记录有相关的债权记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                            {
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Example for a new 我向他人借款: a balance of 1000 with a stored 他人向我借款 of 300
                        // gives huanyuan 1300. A new amount of 400 then gives 1300 + 400 = 1700.
                        // Both statements are queued and the account ends at 1700.
                        if (jm_cbox_debttype.Text == "我向他人借款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            decimal huanyuan = 0.00M;//还原原类别后的余额
                            if (cunfangtype == "我向他人还款")
                            {
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            // Undoing a stored receipt takes money out, so it is checked first.
                            // Undoing a stored repayment or loan out adds the money back without a
                            // check.
                            if (cunfangtype == "他人向我还款")
                            {
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "他人向我借款")
                            {
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            decimal shengyu = Decimal.Round(huanyuan + Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
                        }
                        // After the stored type is undone, the new repayment must fit in huanyuan
                        // (plus the limit for 信用卡) before it is subtracted. Example: a balance of
                        // 100 with a stored 他人向我借款 of 50 gives huanyuan 150, so a new repayment of
                        // 120 leaves 30.
                        if (jm_cbox_debttype.Text == "我向他人还款")
                        {
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            decimal huanyuan = 0.00M;//还原原类别后的余额
                            if (cunfangtype == "我向他人借款")
                            {
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "他人向我借款")
                            {
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "他人向我还款")
                            {
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            // If cunfangtype matches none of the three names above, huanyuan is
                            // still 0 at this point, and both the check and the final value start
                            // from it.
                            if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + huanyuan < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                if (huanyuan < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            decimal shengyu = Decimal.Round(huanyuan - Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
                        }
                        // Same steps as a new repayment: undo the stored type into huanyuan, check
                        // the new loan against it, then subtract.
                        if (jm_cbox_debttype.Text == "他人向我借款")
                        {
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            decimal huanyuan = 0.00M;//还原原类别后的余额
                            if (cunfangtype == "我向他人借款")
                            {
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "我向他人还款")
                            {
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "他人向我还款")
                            {
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + huanyuan < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                if (huanyuan < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            decimal shengyu = Decimal.Round(huanyuan - Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
                        }
                        // For a new receipt, the final value is huanyuan plus the new amount, with
                        // no balance check on this last step since money comes in.
                        if (jm_cbox_debttype.Text == "他人向我还款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            decimal huanyuan = 0.00M;//还原原类别后的余额
                            if (cunfangtype == "我向他人借款")
                            {
                                if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                else
                                {
                                    if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                    {
                                        MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "我向他人还款")
                            {
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            if (cunfangtype == "他人向我借款")
                            {
                                huanyuan = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                                listsql.Add("update account set Vurrentbalance1='" + huanyuan + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");
                            }
                            decimal shengyu = Decimal.Round(huanyuan + Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
                        }
                    }
                    else if (cunfangaccount != jm_cbox_fashengaccount.SelectedValue.ToString() && cunfangtype != jm_cbox_debttype.Text)
                    {
                        System.Data.DataTable dtince = this.ince.IncomeFill("*", "where ID='" + textBox1.Text + "'");
                        if (dtince != null)
                        {
                            if (dtince.Rows.Count > 0)
                            {
                                if (dtince.Rows[0]["glID"].ToString() != "")
                                {
                                    System.Data.DataTable dx = this.ince.IncomeFill("*", "where glID='" + dtince.Rows[0]["glID"].ToString() + "' and ID<>'" + textBox1.Text + "'");
                                    if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "收入")
                                    {
                                        DialogResult result = MessageBox.Show("此记录有相关的代支记录，是否修改，选择“是”只修改本条记录并且将会影响账户的当前余额不正确，选择“否”将返回当前界面！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                        if (DialogResult.Yes == result)
                                        {
                                            listsql.Add("update income set incomemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                        }
                                        else if (DialogResult.Cancel == result)
                                        {
                                            return;
                                        }
                                    }
                                    else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "支出")
                                    {
                                        DialogResult result = MessageBox.Show("此记录有相关的代支记录，是否修改，选择“是”只修改本条记录并且将会影响账户的当前余额不正确，选择“否”将返回当前界面！", "系统提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                                        if (DialogResult.Yes == result)
                                        {
                                            listsql.Add("update income set expensemoney='" + jm_otxt_JKMoney.Text + "' where ID='" + dx.Rows[0]["ID"].ToString() + "'");
                                        }
                                        else if (DialogResult.Cancel == result)
                                        {
                                            return;
                                        }
                                    }
                                    else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债务")
                                    {
                                        if (DialogResult.No == MessageBox.Show("此记录有相关的债务记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                        {
                                            return;
                                        }
                                    }
                                    else if (dx.Rows[0]["DataZDMX_1.name"].ToString() == "债权")
                                    {
                                        if (DialogResult.No == MessageBox.Show("此记录有相关的债权记录，是否修改！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                        // Undo on the old account: amounts the stored type had added (a loan taken
                        // or a repayment received) are subtracted after a check, and amounts it
                        // had taken are added back.
                        if (cunfangtype == "我向他人借款")
                        {
                            if (qcjk.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + cunfangaccount + "'");
                        }
                        else if (cunfangtype == "我向他人还款")
                        {
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + cunfangaccount + "'");
                        }
                        else if (cunfangtype == "他人向我借款")
                        {
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + cunfangaccount + "'");
                        }
                        else if (cunfangtype == "他人向我还款")
                        {
                            if (qcjk.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(cunfangmoney))
                                {
                                    MessageBox.Show("增加时发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(qcjk.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(cunfangmoney), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + cunfangaccount + "'");
                        }
                        // Apply on the new account as DebtADD does, but with rounding: incoming
                        // types add, and outgoing types are checked first and then subtract.
                        if (jm_cbox_debttype.Text == "我向他人借款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
                        }
                        else if (jm_cbox_debttype.Text == "我向他人还款")
                        {
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
                        }
                        else if (jm_cbox_debttype.Text == "他人向我借款")
                        {
                            creditmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            if (dt.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_JKMoney.Text))
                                {
                                    MessageBox.Show("发生账户余额不足!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);                                    
                                    return;
                                }
                            }
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户减相关金额
                        }
                        else if (jm_cbox_debttype.Text == "他人向我还款")
                        {
                            debitmoney = Convert.ToDecimal(jm_otxt_JKMoney.Text);
                            decimal shengyu = Decimal.Round(Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jm_otxt_JKMoney.Text), 2);
                            listsql.Add("update account set Vurrentbalance1='" + shengyu + "' where accountID='" + dt.Rows[0]["accountID"].ToString() + "'");//账户加相关金额
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先增加账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            // Set only after all balance work, so an early return above leaves nothing changed.
            if (jm_ckbox_shifouhuankuan.Checked)
            {
                hkwb = "1";
            }
            // zqzwid is the mxID of 债务 or 债权 and goes into ywlx. The account's mrz value
            // only reaches the beizhuone column through ghaccountbeizhuone below.
            if (jm_cbox_debttype.Text == "我向他人借款" || jm_cbox_debttype.Text == "我向他人还款")
            {
                zqzwid = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='债务'");
            }
            else if (jm_cbox_debttype.Text == "他人向我借款" || jm_cbox_debttype.Text == "他人向我还款")
            {
                zqzwid = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='债权'");
            }
            // Holds every listed name, both those loaded from the record and those picked now, so
            // beizhutwo is rewritten in full.
            string fujian = "";
            for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
            {
                if (i == 0)
                {
                    fujian = jm_cbox_FuJian.Items[i].ToString();
                }
                else
                {
                    fujian = fujian + "#" + jm_cbox_FuJian.Items[i].ToString();
                }
            }
            // The stored names and the source paths are lined up from the end. Tag holds the
            // source paths of attachments picked in this dialog, and the names in fujian that
            // belong to them are the last fjyuan.Length entries. So index starts at the number of
            // names that come before them. Example: the names are a, b and c, and Tag holds only
            // the path for c. Then fjwj has 3 entries, fjyuan has 1, and index starts at 2, so the
            // path is copied to Image under the name c. An empty segment is skipped without moving
            // index.
            if (jm_cbox_FuJian.Tag != null)
            {
                string[] fjyuan = jm_cbox_FuJian.Tag.ToString().Split('#');
                string[] fjwj = fujian.Split('#');
                int index = fjwj.Length - fjyuan.Length;
                for (int i = 0; i < fjyuan.Length; i++)
                {
                    if (fjyuan[i] != "")
                    {
                        System.IO.File.Copy(fjyuan[i],Application.StartupPath + "\\Image\\" + fjwj[index]);
                        index++;
                    }
                }
            }
            // Only a changed account rewrites beizhuone, using the mrz of the new account's
            // DataZDMX_1.name entry; otherwise the column keeps its stored value.
            if (cunfangaccount != jm_cbox_fashengaccount.SelectedValue.ToString())
            {
                ghaccountbeizhuone = ",beizhuone='" + SqlText(zdmx.GetName("DataZDMX.mrz", "where DataZDMX.name='" + SqlText(dt.Rows[0]["DataZDMX_1.name"].ToString()) + "'")) + "'";
            }
            // Queued last, after any linked-record and balance statements, and keyed by the ID in
            // textBox1.
            listsql.Add("update income set incomedate='" + SqlText(jm_dtp_fashengdate.Text) + "',zqzwlb='" + SqlText(zhaccounttypeID) + "',incomemoney='" + debitmoney + "',expensemoney='" + creditmoney + "'," +
                "ywlx='" + SqlText(zqzwid) + "',jkr='" + SqlText(jm_txt_JKRen.Text) + "',account='" + SqlText(jm_cbox_fashengaccount.SelectedValue.ToString()) + "'," +
                "bz='" + SqlText(jm_txt_bizhong.Tag.ToString()) + "',nlv='" + SqlText(jm_otxt_nianlilv.Text) + "',handler='" + SqlText(jm_cbox_handler.SelectedValue.ToString()) + "'," +
                "yjhkrq='" + SqlText(jm_dtp_kuankuandate.Text) + "',hkwb='" + hkwb + "',beizhu='" + SqlText(jm_txt_sm.Text) + "'," +
                "accounttypeID='" + SqlText(accounttypeID) + "',beizhutwo='"+ SqlText(fujian) + "',gzr='"+SqlText(jm_txt_gonghengren.Text)+"'"+ghaccountbeizhuone+" where ID='" + SqlText(textBox1.Text) + "'");
            // On success the form closes; Update mode has no continuous entry.
            if (ince.IncomeAdd(listsql))
            {
                _isSaveData = true;
                RiZhiGuanLi.RiZhi("修改债权债务");
                this.Close();
            }
        }
        #endregion

        #region 事件
        private void FrmDebtAdd_Load(object sender, EventArgs e)
        {
            // InitializeComponent leaves this box checked, so unchecking it here fires
            // CheckedChanged, which hides the detail group and shrinks the form before it is
            // shown.
            jm_ck_XiangXi.Checked = false;
            // AutoID runs first so an Update load can overwrite textBox1 with the stored ID. The
            // three fills bind the lists that the record fields are matched against below.
            AutoID();
            AccoutFill();
            ZQZWType();
            UserFill();
            jm_dtp_fashengdate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            jm_dtp_kuankuandate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            // Only "ADD" with a non-empty GL, and "Update", load a record; a plain ADD keeps the
            // defaults set above.
            if (MoShi == "ADD")
            {
                ince = new dal.income();
                if (GL != "")
                {
                    // Rows[0] is read straight away, so record BianHao has to exist.
                    System.Data.DataTable dt = ince.IncomeFill("*", "where ID='" + BianHao + "'");
                    if (dt.Rows[0]["glID"].ToString() != "")
                    {
                        // When the source's group already holds a 收入 or 支出 record, type and
                        // account are locked so the new record keeps the source's values.
                        System.Data.DataTable dtsz = ince.IncomeFill("*", "where glID='" + dt.Rows[0]["glID"].ToString() + "' and (DataZDMX_1.name='收入' or DataZDMX_1.name='支出')");
                        if (dtsz != null)
                        {
                            if (dtsz.Rows.Count > 0)
                            {
                                jm_cbox_debttype.Enabled = false;
                                jm_cbox_fashengaccount.Enabled = false;
                            }
                        }
                    }
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // Setting Text on these combo boxes selects the item with matching
                            // text. The account drop-down handler does not run for that, so the
                            // currency comes from the record's bz and DataZDMX_4.name instead.
                            jm_dtp_fashengdate.Text = Convert.ToDateTime(dt.Rows[0]["incomedate"].ToString()).ToString("yyyy-MM-dd");
                            // The type comes from GL, not from the source record.
                            jm_cbox_debttype.Text = GL;
                            // The amount shown is incomemoney when it is above zero and
                            // expensemoney otherwise, so exactly one stored column feeds the box.
                            if (Convert.ToDecimal(dt.Rows[0]["incomemoney"].ToString()) > 0)
                            {
                                jm_otxt_JKMoney.Text = Convert.ToDecimal(dt.Rows[0]["incomemoney"].ToString()).ToString("N2");
                            }
                            else
                            {
                                jm_otxt_JKMoney.Text = Convert.ToDecimal(dt.Rows[0]["expensemoney"].ToString()).ToString("N2");
                            }
                            jm_txt_JKRen.Text = dt.Rows[0]["jkr"].ToString();
                            jm_cbox_fashengaccount.Text = dt.Rows[0]["accountname"].ToString();
                            cunfangaccount = dt.Rows[0]["account"].ToString();
                            jm_txt_bizhong.Tag = dt.Rows[0]["bz"].ToString();
                            jm_txt_bizhong.Text = dt.Rows[0]["DataZDMX_4.name"].ToString();
                            jm_otxt_nianlilv.Text = Convert.ToDecimal(dt.Rows[0]["nlv"].ToString()).ToString("N2");
                            jm_cbox_handler.Text = dt.Rows[0]["zsname"].ToString();
                            jm_txt_gonghengren.Text = dt.Rows[0]["gzr"].ToString();
                            // The stored text is put back as it is, without the date conversion
                            // used for incomedate.
                            jm_dtp_kuankuandate.Text = dt.Rows[0]["yjhkrq"].ToString();
                            if (dt.Rows[0]["hkwb"].ToString() == "1")
                            {
                                jm_ckbox_shifouhuankuan.Checked = true;
                            }
                            jm_txt_sm.Text = dt.Rows[0]["beizhu"].ToString();
                        }
                    }
                    // Reserved ahead of time. DebtADD uses it only if the source record has no
                    // glID yet, and in that case stamps the source record with it too.
                    glid = ince.IncomeAutoID();
                }
            }
            else if (MoShi == "Update")
            {
                ince = new dal.income();
                // There is no continuous entry when editing, so the box is hidden.
                jm_ckbox_LianXu.Visible = false;
                System.Data.DataTable dt = ince.IncomeFill("*", "where ID='" + BianHao + "'");
                // Same locking as in ADD mode when the group holds a 收入 or 支出 record.
                if (dt.Rows[0]["glID"].ToString() != "")
                {
                    System.Data.DataTable dtsz = ince.IncomeFill("*", "where glID='" + dt.Rows[0]["glID"].ToString() + "' and (DataZDMX_1.name='收入' or DataZDMX_1.name='支出')");
                    if (dtsz != null)
                    {
                        if (dtsz.Rows.Count > 0)
                        {
                            jm_cbox_debttype.Enabled = false;
                            jm_cbox_fashengaccount.Enabled = false;
                        }
                    }
                }
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // The stored ID replaces the one from AutoID, so the UPDATE and any new
                        // attachment names use it.
                        textBox1.Text = dt.Rows[0]["ID"].ToString();
                        jm_dtp_fashengdate.Text = Convert.ToDateTime(dt.Rows[0]["incomedate"].ToString()).ToString("yyyy-MM-dd");
                        jm_cbox_debttype.Text = dt.Rows[0]["DataZDMX_2.name"].ToString();
                        // The type name and amount are kept apart from the controls so DebtUpdate
                        // can tell what the user changed.
                        cunfangtype = dt.Rows[0]["DataZDMX_2.name"].ToString();
                        if (Convert.ToDecimal(dt.Rows[0]["incomemoney"].ToString()) > 0)
                        {
                            jm_otxt_JKMoney.Text = Convert.ToDecimal(dt.Rows[0]["incomemoney"].ToString()).ToString("N2");
                            cunfangmoney = dt.Rows[0]["incomemoney"].ToString();
                        }
                        else
                        {
                            jm_otxt_JKMoney.Text = Convert.ToDecimal(dt.Rows[0]["expensemoney"].ToString()).ToString("N2");
                            cunfangmoney = dt.Rows[0]["expensemoney"].ToString();
                        }
                        jm_txt_JKRen.Text = dt.Rows[0]["jkr"].ToString();
                        jm_cbox_fashengaccount.Text = dt.Rows[0]["accountname"].ToString();
                        // Original account ID, used by DebtUpdate to choose its branch and to look
                        // up qcjk.
                        cunfangaccount = dt.Rows[0]["account"].ToString();
                        jm_txt_bizhong.Tag = dt.Rows[0]["bz"].ToString();
                        jm_txt_bizhong.Text = dt.Rows[0]["DataZDMX_4.name"].ToString();
                        jm_otxt_nianlilv.Text = Convert.ToDecimal(dt.Rows[0]["nlv"].ToString()).ToString("N2");
                        jm_cbox_handler.Text = dt.Rows[0]["zsname"].ToString();
                        jm_txt_gonghengren.Text = dt.Rows[0]["gzr"].ToString();
                        jm_dtp_kuankuandate.Text = dt.Rows[0]["yjhkrq"].ToString();
                        if (dt.Rows[0]["hkwb"].ToString() == "1")
                        {
                            jm_ckbox_shifouhuankuan.Checked = true;
                        }
                        jm_txt_sm.Text = dt.Rows[0]["beizhu"].ToString();
                        // The saved attachments whose copy is still in Image are listed, so
                        // DebtUpdate writes them back with any new ones. Missing names are passed
                        // to FrmFuJian.
                        if (dt.Rows[0]["beizhutwo"].ToString() != "")
                        {
                            System.Collections.Generic.List<string> lsfj = new System.Collections.Generic.List<string>();
                            // Names are split on '#', the same separator the save paths join them
                            // with.
                            foreach (string fj in dt.Rows[0]["beizhutwo"].ToString().Split('#'))
                            {
                                if (System.IO.File.Exists(Application.StartupPath + "\\Image\\" + fj))
                                {
                                    jm_cbox_FuJian.Items.Add(fj);
                                }
                                else
                                {
                                    lsfj.Add(fj);
                                }
                            }
                            if (lsfj.Count > 0)
                            {
                                // Shown modally, so Load waits for it to close before the form
                                // opens.
                                FrmFuJian fjfrm = new FrmFuJian(lsfj, dt.Rows[0]["ID"].ToString());
                                fjfrm.ShowDialog();
                            }
                        }
                        // Unchecked as well as hidden, so nothing in Update mode depends on it.
                        jm_ckbox_LianXu.Checked = false;
                    }
                }
            }
        }

        private void jm_btn_Save_Click(object sender, EventArgs e)
        {
            // "ADD" goes to DebtADD; every other mode value goes to DebtUpdate.
            if (MoShi == "ADD")
            {
                DebtADD();
            }
            else
            {
                DebtUpdate();
            }
        }

        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; _isSaveData is not set here.
            this.Close();
        }

        private void jm_cbox_fashengaccount_MouseHover(object sender, EventArgs e)
        {
            // Skipped while no account is chosen; otherwise the balance is read fresh on each
            // hover.
            if (jm_cbox_fashengaccount.Text != "")
            {
                acc = new dal.account();
                jm_tt_account.SetToolTip(jm_cbox_fashengaccount, "当前余额:" + acc.AccountYuE("Vurrentbalance1", "where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'"));
            }
        }

        private void jm_cbox_fashengaccount_DropDownClosed(object sender, EventArgs e)
        {
            if (jm_cbox_fashengaccount.Text != "")
            {
                // The "新增账户" entry opens the account form and rebinds the list, which clears the
                // selection, so the user picks again.
                if (jm_cbox_fashengaccount.Text == "新增账户")
                {
                    FrmAccount f = new FrmAccount();
                    f.ShowDialog();
                    AccoutFill();
                    return;
                }
                acc = new dal.account();
                zdmx = new dal.DataZDMX();
                System.Data.DataTable ad = acc.AccountFill("*", "where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'");
                // Account kinds outside the six named here count as custom. When CheckQX.GetGuoQi
                // returns true for 自定义账户, Frm_viptishi is shown and the choice is cleared.
                if (ad.Rows[0]["DataZDMX.name"].ToString() != "现金" && ad.Rows[0]["DataZDMX.name"].ToString() != "银行卡活期" && ad.Rows[0]["DataZDMX.name"].ToString() != "银行卡定期" &&
                    ad.Rows[0]["DataZDMX.name"].ToString() != "活期存折" && ad.Rows[0]["DataZDMX.name"].ToString() != "定期存折" && ad.Rows[0]["DataZDMX.name"].ToString() != "信用卡")
                {
                    if (CheckQX.GetGuoQi("自定义账户"))
                    {
                        Frm_viptishi f = new Frm_viptishi();
                        f.ShowDialog();
                        jm_cbox_fashengaccount.SelectedIndex = -1;
                        return;
                    }
                }
                // The account check runs at most once per form. An account whose kongzhi is not
                // "0" needs FrmAccountGL to return Yes, after which YZ skips the check for later
                // choices. A GetGuoQi result of true for 账户管理, or any answer other than Yes,
                // clears the choice.
                if (!YZ)
                {
                    if (ad.Rows[0]["kongzhi"].ToString() != "0")
                    {
                        if (CheckQX.GetGuoQi("账户管理"))
                        {
                            Frm_viptishi f = new Frm_viptishi();
                            f.ShowDialog();
                            jm_cbox_fashengaccount.SelectedIndex = -1;
                            return;
                        }
                        else
                        {
                            FrmAccountGL f = new FrmAccountGL(true);
                            if (f.ShowDialog() == DialogResult.Yes)
                            {
                                YZ = true;
                            }
                            else
                            {
                                jm_cbox_fashengaccount.SelectedIndex = -1;
                                return;
                            }
                        }
                    }
                }
                // Tag gets the account's bizhongoneID and Text gets its name; the save paths later
                // store the Tag as bz.
                jm_txt_bizhong.Tag = acc.AccountZD("bizhongoneID", "where accountID='" + jm_cbox_fashengaccount.SelectedValue.ToString() + "'");
                jm_txt_bizhong.Text = zdmx.GetName("DataZDMX.name", "where DataZDMX.mxID='" + jm_txt_bizhong.Tag + "'");
            }
        }

        private void jm_cbox_handler_DropDownClosed(object sender, EventArgs e)
        {
            // The "更多…" entry is not kept. The selection is cleared, the member form is opened
            // through RefFS, and the list is rebound to include any new users.
            if (jm_cbox_handler.Text == "更多…")
            {
                jm_cbox_handler.SelectedIndex = -1;
                RefFS fs = new RefFS();
                fs.showForm("xtfw.dll", "xtfw.Frm_jiatingchengyuan", new object[0]);
                UserFill();
            }
        }

        /// <summary>
        /// Together with the handler below, this shows panel3 only while the pointer is over
        /// label6.
        /// </summary>
        private void label6_MouseLeave(object sender, EventArgs e)
        {
            panel3.Visible = false;
        }

        /// <summary>
        /// Despite its name, this handler is wired to label6's MouseEnter.
        /// </summary>
        private void label6_MouseDown(object sender, EventArgs e)
        {
            panel3.Visible = true;
        }

        private void jm_cbox_fashengaccount_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is marked handled; the account checks run only from DropDownClosed.
            e.Handled = true;
        }

        private void jm_cbox_handler_KeyDown(object sender, KeyEventArgs e)
        {
            // Same for the handler list, whose "更多…" entry is acted on only in DropDownClosed.
            e.Handled = true;
        }

        private void jmjisuanqi_BeforCalcClick(object sender, JMControls.WizardClickEventArgs e)
        {
            // Shared by both numeric boxes. When GetGuoQi returns true for 金额与数字的计算器, Frm_viptishi
            // is shown and the calculator click is cancelled.
            if (CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                Frm_viptishi f = new Frm_viptishi();
                f.ShowDialog();
                e.Cancel = true;
            }
        }

        private void jm_ck_XiangXi_CheckedChanged(object sender, EventArgs e)
        {
            // The virtual screen size is used to centre the form vertically after resizing.
            System.Drawing.Rectangle rect = SystemInformation.VirtualScreen;
            if (jm_ck_XiangXi.Checked)
            {
                jm_gb_XiangXi.Visible = true;
                // Expanding sets fixed heights: 356 for the group and 526 for the form. Collapsing
                // subtracts the detail group's height, less 15, from the current heights. Example:
                // a group height of 354 and a detail height of 90 give 354 - 90 + 15 = 279.
                GB.Size = new System.Drawing.Size(GB.Width, 356);
                this.Size = new System.Drawing.Size(this.Width, 526);
            }
            else
            {
                jm_gb_XiangXi.Visible = false;
                GB.Size = new System.Drawing.Size(GB.Width, GB.Height - jm_gb_XiangXi.Height + 15);
                this.Size = new System.Drawing.Size(this.Width, this.Height - jm_gb_XiangXi.Height + 15);
            }
            // The top is set to half of the leftover screen height, moved up by 15 pixels; the
            // horizontal position is kept.
            this.Location = new System.Drawing.Point(this.Location.X, (rect.Height - this.Height) / 2 - 15);
        }

        private void jm_btn_CKFuJian_Click(object sender, EventArgs e)
        {
            // The same gate covers both adding and removing attachments.
            if (CheckQX.GetGuoQi("账户和收支的附件"))
            {
                Frm_viptishi f = new Frm_viptishi();
                f.ShowDialog();
                return;
            }
            switch (((PictureBox)sender).Name)
            {
                case "jm_pb_LiuLan":
                    #region 附件三个以上限制
                    // At three items the add is refused before the file dialog opens.
                    if (jm_cbox_FuJian.Items.Count == 3)
                    {
                        MessageBox.Show("最多支持3条附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    #endregion
                    ofd.Title = "选择文件";
                    // The filter offers bmp, JPEG, GIF, PNG, ICO, Word, text and Excel files; the
                    // list's drop-down handler opens the Word, text and Excel kinds with
                    // Process.Start and the rest in FrmCKFuJian.
                    ofd.Filter = "bmp(*.bmp)|*.bmp|JPEG(*.JPG;*.JPEG;*.JPE;*.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|GIF(*.GIF)|*.GIF|PNG(*.PNG)|*.PNG|ICO(*.ICO)|*.ICO|DOCX(*.DOC;*.DOCX)|*.DOC;*.DOCX|TXT(*.TXT)|*.TXT|EXCEL(*.XLS;*.XLSX)|*.XLS;*.XLSX";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        string filename = "";
                        // A name is the record ID, then a two-digit counter, then the picked file
                        // name. If Image already holds that name, the counter goes up and i = -1
                        // restarts the scan. Example: if the ID followed by 01a.jpg and by 02a.jpg
                        // both exist, a.jpg is named with 03.
                        string number = "01";
                        #region 增加图片，编号加1
                        filename = textBox1.Text + number + System.IO.Path.GetFileName(ofd.FileName);
                        System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(Application.StartupPath + "\\Image\\");
                        // Only files in Image whose names start with the record ID are scanned.
                        System.IO.FileInfo[] fi = di.GetFiles(textBox1.Text + "*", System.IO.SearchOption.TopDirectoryOnly);
                        for (int i = 0; i < fi.Length; i++)
                        {
                            if (filename == fi[i].Name)
                            {
                                number = (Convert.ToInt32(number) + 1).ToString("00");
                                filename = textBox1.Text + number + System.IO.Path.GetFileName(ofd.FileName);
                                i = -1;  
                            }
                        }
                        #endregion
                        #region 增加图片，同一张图片不能重复增加
                        for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                        {
                            // Dropping the first 14 characters leaves the picked file name when
                            // the ID and the counter take 14 characters together, so the same file
                            // name cannot be listed twice in one record.
                            if (jm_cbox_FuJian.Items[i].ToString().Substring(14) == System.IO.Path.GetFileName(ofd.FileName))
                            {
                                MessageBox.Show("不可重复添加附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        #endregion
                        jm_cbox_FuJian.Items.Add(filename);
                        jm_cbox_FuJian.Text = filename;
                        // The first item starts Tag with its path. Later items append "#path", or
                        // start Tag if it is null, as it is after stored attachments are loaded in
                        // Update mode.
                        if (jm_cbox_FuJian.Items.Count == 1)
                        {
                            jm_cbox_FuJian.Tag = ofd.FileName;
                        }
                        else
                        {
                            jm_cbox_FuJian.Tag = jm_cbox_FuJian.Tag == null ? ofd.FileName : jm_cbox_FuJian.Tag + "#" + ofd.FileName;
                        }
                    }
                    break;
                case "jm_pb_QingChu":
                    #region 删除图片
                    if (jm_cbox_FuJian.Items.Count > 0)
                    {
                        if (jm_cbox_FuJian.SelectedIndex > -1)
                        {
                            // In Update mode the stored copy in Image is deleted as soon as the
                            // item is removed, before saving. In ADD mode nothing has been copied
                            // yet.
                            if (MoShi == "Update") //修改时才删除图，添加时不处理
                            {
                                System.IO.File.Delete(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            }
                            if (jm_cbox_FuJian.Tag != null)
                            {
                                string[] fjyuan = jm_cbox_FuJian.Tag.ToString().Split('#');
                                // py is the number of items that have no path in Tag. Example:
                                // items a, b and c with paths only for b and c give py = 1, so
                                // removing c (index 2) drops fjyuan[1].
                                int py = jm_cbox_FuJian.Items.Count - fjyuan.Length;
                                jm_cbox_FuJian.Tag = null;
                                string tg1 = "";
                                #region 循环保存路径
                                // Tag holds segments only for the items added last, so the removed
                                // item's segment sits py places before its index; a loaded item
                                // has none.
                                for (int i = 0; i < fjyuan.Length; i++)
                                {
                                    if (i != jm_cbox_FuJian.SelectedIndex - py)
                                    {
                                        tg1 = tg1 + fjyuan[i] + "#";
                                    }
                                }
                                // TrimEnd drops the trailing '#'. Removing the last path leaves
                                // null, so the next path starts Tag afresh.
                                jm_cbox_FuJian.Tag = tg1 == "" ? null : tg1.TrimEnd('#');
                                #endregion
                            }
                            // The item is removed only after Tag is rebuilt, because the rebuild
                            // uses SelectedIndex.
                            jm_cbox_FuJian.Items.RemoveAt(jm_cbox_FuJian.SelectedIndex);
                        }
                    }
                    #endregion
                    break;
            }
        }

        private void jm_cbox_FuJian_DropDownClosed(object sender, EventArgs e)
        {
            // Opens the chosen attachment: doc, docx, txt, xls and xlsx files go to Process.Start,
            // and other files go to FrmCKFuJian.
            if (jm_cbox_FuJian.SelectedIndex > -1)
            {
                string jieguo = System.IO.Path.GetExtension(jm_cbox_FuJian.Text);
                string kuozhan = jieguo.ToLower();
                if (kuozhan == ".doc" || kuozhan == ".docx" || kuozhan == ".txt" || kuozhan == ".xls" || kuozhan == ".xlsx")
                {
                    // In ADD mode no copy exists yet, so the source path is found in Tag. The
                    // item's name without its first 14 characters, plus its extension, is matched
                    // against the last segment of each path.
                    if (MoShi == "ADD")
                    {
                        string[] fjyuan = jm_cbox_FuJian.Tag.ToString().Split('#');
                        #region 循环保存路径
                        for (int i = 0; i < fjyuan.Length; i++)
                        {
                            if (fjyuan[i] != "")
                            {
                                string[] lujingduan = fjyuan[i].Split('\\', '/');
                                string fjmc = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                if (fjmc.Substring(14) + jieguo == lujingduan[lujingduan.Length - 1])
                                {
                                    // If Process.Start fails, the error is caught and the search
                                    // ends without a message.
                                    try
                                    {
                                        System.Diagnostics.Process.Start(fjyuan[i]);
                                    }
                                    catch
                                    {
                                        break;
                                    }
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // In Update mode a stored copy in Image is opened directly; a name not
                        // found there is looked up in Tag as in ADD mode.
                        if (!System.IO.File.Exists(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text))
                        {
                            string[] fjyuan = jm_cbox_FuJian.Tag.ToString().Split('#');
                            #region 循环保存路径
                            for (int i = 0; i < fjyuan.Length; i++)
                            {
                                if (fjyuan[i] != "")
                                {
                                    string[] lujingduan = fjyuan[i].Split('\\', '/');
                                    string fjmc = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                    if (fjmc.Substring(14) + jieguo == lujingduan[lujingduan.Length - 1])
                                    {
                                        try
                                        {
                                            System.Diagnostics.Process.Start(fjyuan[i]);
                                        }
                                        catch
                                        {
                                            break;
                                        }
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            // Errors from opening the stored copy are caught and nothing is shown.
                            try
                            {
                                System.Diagnostics.Process.Start(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Files of the other kinds are shown in FrmCKFuJian using the matched source
                    // path.
                    if (MoShi == "ADD")
                    {
                        string[] fjyuan = jm_cbox_FuJian.Tag.ToString().Split('#');
                        #region 循环保存路径
                        for (int i = 0; i < fjyuan.Length; i++)
                        {
                            if (fjyuan[i] != "")
                            {
                                string[] lujingduan = fjyuan[i].Split('\\', '/');
                                string fjmc = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                if (fjmc.Substring(14) + jieguo == lujingduan[lujingduan.Length - 1])
                                {
                                    FrmCKFuJian f = new FrmCKFuJian(fjyuan[i]);
                                    f.ShowDialog();
                                    break;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Update mode again prefers the copy in Image and falls back to the source
                        // path in Tag.
                        if (!System.IO.File.Exists(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text))
                        {
                            string[] fjyuan = jm_cbox_FuJian.Tag.ToString().Split('#');
                            #region 循环保存路径
                            for (int i = 0; i < fjyuan.Length; i++)
                            {
                                if (fjyuan[i] != "")
                                {
                                    string[] lujingduan = fjyuan[i].Split('\\', '/');
                                    string fjmc = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                    if (fjmc.Substring(14) + jieguo == lujingduan[lujingduan.Length - 1])
                                    {
                                        FrmCKFuJian f = new FrmCKFuJian(fjyuan[i]);
                                        f.ShowDialog();
                                        break;
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            FrmCKFuJian f = new FrmCKFuJian(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            f.ShowDialog();
                        }
                    }
                }
            }
        }
        #endregion

        private void jm_pb_LiuLan_MouseEnter(object sender, EventArgs e)
        {
            // Swaps in the hover image for the add button; MouseLeave puts the normal image back.
            jm_pb_LiuLan.Image = global::lc.Properties.Resources.增加经过;
        }

        private void jm_pb_LiuLan_MouseLeave(object sender, EventArgs e)
        {
            jm_pb_LiuLan.Image = global::lc.Properties.Resources.增加1;
        }

        private void jm_pb_QingChu_MouseEnter(object sender, EventArgs e)
        {
            // Same swap for the remove button.
            jm_pb_QingChu.Image = global::lc.Properties.Resources.减少经过;
        }

        private void jm_pb_QingChu_MouseLeave(object sender, EventArgs e)
        {
            jm_pb_QingChu.Image = global::lc.Properties.Resources.减少;
        }
    }
}
