namespace lc
{
    partial class Frm_BB_SZLB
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox_szsx = new System.Windows.Forms.GroupBox();
            this.jmcombox_szlb = new JMControls.JMComboBox();
            this.jmcombox_bmsx = new JMControls.JMComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.jmbtn_e = new JMControls.JMButton();
            this.jmbtn_z = new JMControls.JMButton();
            this.groupBox_szlb = new System.Windows.Forms.GroupBox();
            this.jmckzh_all = new JMControls.JMCheckBox();
            this.jm_dgv = new JMControls.JMDataGridView();
            this.zhdgvck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.szid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szlb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.groupBox_szsx.SuspendLayout();
            this.groupBox_szlb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_szsx);
            this.panel1.Controls.Add(this.jmbtn_e);
            this.panel1.Controls.Add(this.jmbtn_z);
            this.panel1.Controls.Add(this.groupBox_szlb);
            this.panel1.Size = new System.Drawing.Size(401, 446);
            // 
            // groupBox_szsx
            // 
            this.groupBox_szsx.Controls.Add(this.jmcombox_szlb);
            this.groupBox_szsx.Controls.Add(this.jmcombox_bmsx);
            this.groupBox_szsx.Controls.Add(this.label5);
            this.groupBox_szsx.Controls.Add(this.label4);
            this.groupBox_szsx.Location = new System.Drawing.Point(19, 335);
            this.groupBox_szsx.Name = "groupBox_szsx";
            this.groupBox_szsx.Size = new System.Drawing.Size(362, 58);
            this.groupBox_szsx.TabIndex = 0;
            this.groupBox_szsx.TabStop = false;
            this.groupBox_szsx.Text = "收/支筛选";
            // 
            // jmcombox_szlb
            // 
            this.jmcombox_szlb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jmcombox_szlb.FormattingEnabled = true;
            this.jmcombox_szlb.Items.AddRange(new object[] {
            "全部",
            "收入类",
            "支出类"});
            this.jmcombox_szlb.Location = new System.Drawing.Point(90, 25);
            this.jmcombox_szlb.Name = "jmcombox_szlb";
            this.jmcombox_szlb.Size = new System.Drawing.Size(85, 20);
            this.jmcombox_szlb.TabIndex = 0;
            this.jmcombox_szlb.SelectionChangeCommitted += new System.EventHandler(this.jmcombox_szlb_SelectionChangeCommitted);
            // 
            // jmcombox_bmsx
            // 
            this.jmcombox_bmsx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jmcombox_bmsx.FormattingEnabled = true;
            this.jmcombox_bmsx.Items.AddRange(new object[] {
            "全部",
            "一级",
            "二级"});
            this.jmcombox_bmsx.Location = new System.Drawing.Point(253, 25);
            this.jmcombox_bmsx.Name = "jmcombox_bmsx";
            this.jmcombox_bmsx.Size = new System.Drawing.Size(85, 20);
            this.jmcombox_bmsx.TabIndex = 1;
            this.jmcombox_bmsx.SelectionChangeCommitted += new System.EventHandler(this.jmcombox_szlb_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(188, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "编码筛选";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "收/支类别";
            // 
            // jmbtn_e
            // 
            this.jmbtn_e.Location = new System.Drawing.Point(311, 403);
            this.jmbtn_e.Name = "jmbtn_e";
            this.jmbtn_e.Size = new System.Drawing.Size(70, 26);
            this.jmbtn_e.TabIndex = 2;
            this.jmbtn_e.Text = "退出&e";
            this.jmbtn_e.UseVisualStyleBackColor = true;
            this.jmbtn_e.Click += new System.EventHandler(this.jmbtn_e_Click);
            // 
            // jmbtn_z
            // 
            this.jmbtn_z.Location = new System.Drawing.Point(226, 403);
            this.jmbtn_z.Name = "jmbtn_z";
            this.jmbtn_z.Size = new System.Drawing.Size(70, 26);
            this.jmbtn_z.TabIndex = 1;
            this.jmbtn_z.Text = "确定&z";
            this.jmbtn_z.UseVisualStyleBackColor = true;
            this.jmbtn_z.Click += new System.EventHandler(this.jmbtn_z_Click);
            // 
            // groupBox_szlb
            // 
            this.groupBox_szlb.Controls.Add(this.jmckzh_all);
            this.groupBox_szlb.Controls.Add(this.jm_dgv);
            this.groupBox_szlb.Location = new System.Drawing.Point(19, 12);
            this.groupBox_szlb.Name = "groupBox_szlb";
            this.groupBox_szlb.Size = new System.Drawing.Size(362, 321);
            this.groupBox_szlb.TabIndex = 3;
            this.groupBox_szlb.TabStop = false;
            this.groupBox_szlb.Text = "收/支类别";
            // 
            // jmckzh_all
            // 
            this.jmckzh_all.AutoSize = true;
            this.jmckzh_all.Location = new System.Drawing.Point(305, -1);
            this.jmckzh_all.Name = "jmckzh_all";
            this.jmckzh_all.Size = new System.Drawing.Size(48, 16);
            this.jmckzh_all.TabIndex = 0;
            this.jmckzh_all.Text = "全选";
            this.jmckzh_all.UseVisualStyleBackColor = true;
            this.jmckzh_all.Click += new System.EventHandler(this.jmckzh_all_Click);
            // 
            // jm_dgv
            // 
            this.jm_dgv.AllowUserToAddRows = false;
            this.jm_dgv.AllowUserToDeleteRows = false;
            this.jm_dgv.AllowUserToOrderColumns = true;
            this.jm_dgv.AllowUserToResizeColumns = false;
            this.jm_dgv.AllowUserToResizeRows = false;
            this.jm_dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jm_dgv.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zhdgvck,
            this.szid,
            this.szlb});
            this.jm_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jm_dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv.Location = new System.Drawing.Point(3, 17);
            this.jm_dgv.Name = "jm_dgv";
            this.jm_dgv.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jm_dgv.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv.RowTemplate.Height = 23;
            this.jm_dgv.SecondaryLength = 2;
            this.jm_dgv.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jm_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv.Size = new System.Drawing.Size(356, 301);
            this.jm_dgv.SxColumnsIndex = null;
            this.jm_dgv.SxColumnsIndexLen = null;
            this.jm_dgv.TabIndex = 1;
            this.jm_dgv.Zxmlname = null;
            // 
            // zhdgvck
            // 
            this.zhdgvck.FillWeight = 40F;
            this.zhdgvck.HeaderText = "";
            this.zhdgvck.Name = "zhdgvck";
            // 
            // szid
            // 
            this.szid.HeaderText = "收/支编码";
            this.szid.Name = "szid";
            this.szid.ReadOnly = true;
            // 
            // szlb
            // 
            this.szlb.FillWeight = 170F;
            this.szlb.HeaderText = "收/支类别";
            this.szlb.Name = "szlb";
            this.szlb.ReadOnly = true;
            // 
            // Frm_BB_SZLB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 507);
            this.MaximizeBox = false;
            this.Name = "Frm_BB_SZLB";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收/支类别选择";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.Frm_BB_SZLB_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox_szsx.ResumeLayout(false);
            this.groupBox_szsx.PerformLayout();
            this.groupBox_szlb.ResumeLayout(false);
            this.groupBox_szlb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_szsx;
        private JMControls.JMComboBox jmcombox_szlb;
        private JMControls.JMComboBox jmcombox_bmsx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private JMControls.JMButton jmbtn_e;
        private JMControls.JMButton jmbtn_z;
        private System.Windows.Forms.GroupBox groupBox_szlb;
        private JMControls.JMCheckBox jmckzh_all;
        private JMControls.JMDataGridView jm_dgv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn zhdgvck;
        private System.Windows.Forms.DataGridViewTextBoxColumn szid;
        private System.Windows.Forms.DataGridViewTextBoxColumn szlb;
    }
}
