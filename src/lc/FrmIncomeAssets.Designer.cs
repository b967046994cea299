namespace lc
{
    partial class FrmIncomeAssets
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
            this.jm_pbox_Photos = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.jm_dtp_gourudate = new JMControls.JMTextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.jm_otxt_shuliang = new JMControls.JMTextBox();
            this.jm_txt_ID = new JMControls.JMTextBox();
            this.jm_txt_assetsname = new JMControls.JMTextBox();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.jm_btn_Save = new JMControls.JMButton();
            this.jm_btn_UploadPhotos = new JMControls.JMButton();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.jm_otxt_assetsmoney = new JMControls.JMTextNumCalc();
            this.jm_cbox_assetstype = new JMControls.JMComboBoxAdd();
            this.jm_cbox_syzt = new JMControls.JMComboBoxAdd();
            this.jm_cbox_laiyuan = new JMControls.JMComboBoxAdd();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pbox_Photos)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.jm_cbox_laiyuan);
            this.panel1.Controls.Add(this.jm_cbox_syzt);
            this.panel1.Controls.Add(this.jm_cbox_assetstype);
            this.panel1.Controls.Add(this.jm_otxt_assetsmoney);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Controls.Add(this.jm_btn_Save);
            this.panel1.Controls.Add(this.jm_pbox_Photos);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.jm_dtp_gourudate);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.jm_otxt_shuliang);
            this.panel1.Controls.Add(this.jm_txt_ID);
            this.panel1.Controls.Add(this.jm_txt_assetsname);
            this.panel1.Controls.Add(this.jm_btn_UploadPhotos);
            this.panel1.Size = new System.Drawing.Size(573, 357);
            // 
            // jm_pbox_Photos
            // 
            this.jm_pbox_Photos.BackColor = System.Drawing.Color.Transparent;
            this.jm_pbox_Photos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.jm_pbox_Photos.Image = global::lc.Properties.Resources.assets;
            this.jm_pbox_Photos.InitialImage = null;
            this.jm_pbox_Photos.Location = new System.Drawing.Point(31, 28);
            this.jm_pbox_Photos.Name = "jm_pbox_Photos";
            this.jm_pbox_Photos.Size = new System.Drawing.Size(130, 104);
            this.jm_pbox_Photos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pbox_Photos.TabIndex = 265;
            this.jm_pbox_Photos.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(30, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 257;
            this.label1.Text = "编号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(30, 200);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 258;
            this.label2.Text = "类别";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(30, 232);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 259;
            this.label3.Text = "物品名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(30, 270);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 260;
            this.label4.Text = "来源";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(313, 269);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 261;
            this.label9.Text = "金额";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(313, 234);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 262;
            this.label8.Text = "数量";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(313, 162);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 263;
            this.label11.Text = "购入日期";
            // 
            // jm_dtp_gourudate
            // 
            this.jm_dtp_gourudate.BackColor = System.Drawing.Color.White;
            this.jm_dtp_gourudate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_dtp_gourudate.Location = new System.Drawing.Point(370, 160);
            this.jm_dtp_gourudate.MaxLen = 30;
            this.jm_dtp_gourudate.Name = "jm_dtp_gourudate";
            this.jm_dtp_gourudate.Size = new System.Drawing.Size(173, 21);
            this.jm_dtp_gourudate.TabIndex = 5;
            this.jm_dtp_gourudate.Text = "2011-12-10";
            this.jm_dtp_gourudate.ZDtype = JMControls.JMDataType.时间格式;
            this.jm_dtp_gourudate.ZFormat = "yyyy-MM-dd";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(313, 199);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 264;
            this.label20.Text = "使用状态";
            // 
            // jm_otxt_shuliang
            // 
            this.jm_otxt_shuliang.BackColor = System.Drawing.Color.White;
            this.jm_otxt_shuliang.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_otxt_shuliang.Location = new System.Drawing.Point(370, 230);
            this.jm_otxt_shuliang.MaxLen = 30;
            this.jm_otxt_shuliang.MaxLength = 14;
            this.jm_otxt_shuliang.Name = "jm_otxt_shuliang";
            this.jm_otxt_shuliang.Size = new System.Drawing.Size(173, 21);
            this.jm_otxt_shuliang.TabIndex = 7;
            this.jm_otxt_shuliang.Text = "0";
            this.jm_otxt_shuliang.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_otxt_shuliang.ZDtype = JMControls.JMDataType.数字含小数;
            this.jm_otxt_shuliang.ZFormat = "yyyy-MM-dd";
            this.jm_otxt_shuliang.TextChanged += new System.EventHandler(this.jm_otxt_shuliang_TextChanged);
            // 
            // jm_txt_ID
            // 
            this.jm_txt_ID.BackColor = System.Drawing.Color.White;
            this.jm_txt_ID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_ID.Location = new System.Drawing.Point(88, 160);
            this.jm_txt_ID.MaxLen = 30;
            this.jm_txt_ID.Name = "jm_txt_ID";
            this.jm_txt_ID.ReadOnly = true;
            this.jm_txt_ID.Size = new System.Drawing.Size(173, 21);
            this.jm_txt_ID.TabIndex = 1;
            this.jm_txt_ID.ZEmptyTextTip = "";
            this.jm_txt_ID.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_assetsname
            // 
            this.jm_txt_assetsname.BackColor = System.Drawing.Color.White;
            this.jm_txt_assetsname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_assetsname.Location = new System.Drawing.Point(88, 230);
            this.jm_txt_assetsname.MaxLen = 100;
            this.jm_txt_assetsname.Name = "jm_txt_assetsname";
            this.jm_txt_assetsname.Size = new System.Drawing.Size(173, 21);
            this.jm_txt_assetsname.TabIndex = 3;
            this.jm_txt_assetsname.ZEmptyTextTip = "--请输入名称--";
            this.jm_txt_assetsname.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Location = new System.Drawing.Point(459, 316);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Cancel.TabIndex = 10;
            this.jm_btn_Cancel.Text = "取消&n";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // jm_btn_Save
            // 
            this.jm_btn_Save.Location = new System.Drawing.Point(370, 316);
            this.jm_btn_Save.Name = "jm_btn_Save";
            this.jm_btn_Save.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Save.TabIndex = 9;
            this.jm_btn_Save.Text = "保存&s";
            this.jm_btn_Save.UseVisualStyleBackColor = true;
            this.jm_btn_Save.Click += new System.EventHandler(this.jm_btn_Save_Click);
            // 
            // jm_btn_UploadPhotos
            // 
            this.jm_btn_UploadPhotos.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.jm_btn_UploadPhotos.ForeColor = System.Drawing.Color.White;
            this.jm_btn_UploadPhotos.Location = new System.Drawing.Point(166, 109);
            this.jm_btn_UploadPhotos.Name = "jm_btn_UploadPhotos";
            this.jm_btn_UploadPhotos.Size = new System.Drawing.Size(60, 23);
            this.jm_btn_UploadPhotos.TabIndex = 0;
            this.jm_btn_UploadPhotos.Text = "上传图片";
            this.jm_btn_UploadPhotos.UseVisualStyleBackColor = true;
            this.jm_btn_UploadPhotos.Click += new System.EventHandler(this.jm_btn_UploadPhotos_Click);
            // 
            // jm_otxt_assetsmoney
            // 
            this.jm_otxt_assetsmoney.Location = new System.Drawing.Point(370, 264);
            this.jm_otxt_assetsmoney.Name = "jm_otxt_assetsmoney";
            this.jm_otxt_assetsmoney.ReadOnly = false;
            this.jm_otxt_assetsmoney.Size = new System.Drawing.Size(173, 21);
            this.jm_otxt_assetsmoney.TabIndex = 8;
            this.jm_otxt_assetsmoney.ZBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jm_otxt_assetsmoney.ZMedian = 2;
            this.jm_otxt_assetsmoney.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // jm_cbox_assetstype
            // 
            this.jm_cbox_assetstype.DataSource = null;
            this.jm_cbox_assetstype.DisplayMember = "";
            this.jm_cbox_assetstype.Location = new System.Drawing.Point(88, 195);
            this.jm_cbox_assetstype.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_assetstype.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_assetstype.Name = "jm_cbox_assetstype";
            this.jm_cbox_assetstype.SelectedIndex = -1;
            this.jm_cbox_assetstype.SelectedValue = null;
            this.jm_cbox_assetstype.Size = new System.Drawing.Size(173, 21);
            this.jm_cbox_assetstype.TabIndex = 2;
            this.jm_cbox_assetstype.ValueMember = "";
            this.jm_cbox_assetstype.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_assetstype.ClikeBootomButton += new JMControls.JMComboBoxAdd.ClikeEventHandle(this.COMBOXADD_ClikeBootomButton);
            // 
            // jm_cbox_syzt
            // 
            this.jm_cbox_syzt.DataSource = null;
            this.jm_cbox_syzt.DisplayMember = "";
            this.jm_cbox_syzt.Location = new System.Drawing.Point(370, 194);
            this.jm_cbox_syzt.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_syzt.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_syzt.Name = "jm_cbox_syzt";
            this.jm_cbox_syzt.SelectedIndex = -1;
            this.jm_cbox_syzt.SelectedValue = null;
            this.jm_cbox_syzt.Size = new System.Drawing.Size(173, 21);
            this.jm_cbox_syzt.TabIndex = 6;
            this.jm_cbox_syzt.ValueMember = "";
            this.jm_cbox_syzt.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_syzt.ClikeBootomButton += new JMControls.JMComboBoxAdd.ClikeEventHandle(this.COMBOXADD_ClikeBootomButton);
            // 
            // jm_cbox_laiyuan
            // 
            this.jm_cbox_laiyuan.DataSource = null;
            this.jm_cbox_laiyuan.DisplayMember = "";
            this.jm_cbox_laiyuan.Location = new System.Drawing.Point(88, 264);
            this.jm_cbox_laiyuan.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_laiyuan.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_laiyuan.Name = "jm_cbox_laiyuan";
            this.jm_cbox_laiyuan.SelectedIndex = -1;
            this.jm_cbox_laiyuan.SelectedValue = null;
            this.jm_cbox_laiyuan.Size = new System.Drawing.Size(173, 21);
            this.jm_cbox_laiyuan.TabIndex = 4;
            this.jm_cbox_laiyuan.ValueMember = "";
            this.jm_cbox_laiyuan.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_laiyuan.ClikeBootomButton += new JMControls.JMComboBoxAdd.ClikeEventHandle(this.COMBOXADD_ClikeBootomButton);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(32, 304);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(510, 1);
            this.label5.TabIndex = 267;
            // 
            // FrmIncomeAssets
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 415);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIncomeAssets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资产/物品";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmIncomeAssets_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pbox_Photos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox jm_pbox_Photos;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private JMControls.JMTextBox jm_dtp_gourudate;
        private System.Windows.Forms.Label label20;
        private JMControls.JMTextBox jm_otxt_shuliang;
        private JMControls.JMTextBox jm_txt_ID;
        private JMControls.JMTextBox jm_txt_assetsname;
        private JMControls.JMButton jm_btn_Cancel;
        private JMControls.JMButton jm_btn_Save;
        private JMControls.JMButton jm_btn_UploadPhotos;
        private System.Windows.Forms.OpenFileDialog ofd;
        private JMControls.JMComboBoxAdd jm_cbox_syzt;
        private JMControls.JMComboBoxAdd jm_cbox_assetstype;
        private JMControls.JMTextNumCalc jm_otxt_assetsmoney;
        private JMControls.JMComboBoxAdd jm_cbox_laiyuan;
        private System.Windows.Forms.Label label5;


    }
}
