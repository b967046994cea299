namespace lc
{
    partial class Frm_BB_ZHXZ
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
            this.jmbtn_e = new JMControls.JMButton();
            this.jmbtn_z = new JMControls.JMButton();
            this.groupBox_zh = new System.Windows.Forms.GroupBox();
            this.jmckzh_all = new JMControls.JMCheckBox();
            this.jm_dgv = new JMControls.JMDataGridView();
            this.zhdgvck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zhname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.groupBox_zh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jmbtn_e);
            this.panel1.Controls.Add(this.jmbtn_z);
            this.panel1.Controls.Add(this.groupBox_zh);
            this.panel1.Size = new System.Drawing.Size(341, 386);
            // 
            // jmbtn_e
            // 
            this.jmbtn_e.Location = new System.Drawing.Point(251, 343);
            this.jmbtn_e.Name = "jmbtn_e";
            this.jmbtn_e.Size = new System.Drawing.Size(70, 26);
            this.jmbtn_e.TabIndex = 2;
            this.jmbtn_e.Text = "退出&e";
            this.jmbtn_e.UseVisualStyleBackColor = true;
            this.jmbtn_e.Click += new System.EventHandler(this.jmbtn_e_Click);
            // 
            // jmbtn_z
            // 
            this.jmbtn_z.Location = new System.Drawing.Point(166, 343);
            this.jmbtn_z.Name = "jmbtn_z";
            this.jmbtn_z.Size = new System.Drawing.Size(70, 26);
            this.jmbtn_z.TabIndex = 1;
            this.jmbtn_z.Text = "确定&z";
            this.jmbtn_z.UseVisualStyleBackColor = true;
            this.jmbtn_z.Click += new System.EventHandler(this.jmbtn_z_Click);
            // 
            // groupBox_zh
            // 
            this.groupBox_zh.Controls.Add(this.jmckzh_all);
            this.groupBox_zh.Controls.Add(this.jm_dgv);
            this.groupBox_zh.Location = new System.Drawing.Point(19, 12);
            this.groupBox_zh.Name = "groupBox_zh";
            this.groupBox_zh.Size = new System.Drawing.Size(302, 321);
            this.groupBox_zh.TabIndex = 0;
            this.groupBox_zh.TabStop = false;
            this.groupBox_zh.Text = "账户";
            // 
            // jmckzh_all
            // 
            this.jmckzh_all.AutoSize = true;
            this.jmckzh_all.Location = new System.Drawing.Point(245, -1);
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
            this.zhname});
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
            this.jm_dgv.Size = new System.Drawing.Size(296, 301);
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
            // zhname
            // 
            this.zhname.FillWeight = 170F;
            this.zhname.HeaderText = "账户名称";
            this.zhname.Name = "zhname";
            this.zhname.ReadOnly = true;
            // 
            // Frm_BB_ZHXZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 447);
            this.MaximizeBox = false;
            this.Name = "Frm_BB_ZHXZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户选择";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.panel1.ResumeLayout(false);
            this.groupBox_zh.ResumeLayout(false);
            this.groupBox_zh.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private JMControls.JMButton jmbtn_e;
        private JMControls.JMButton jmbtn_z;
        private System.Windows.Forms.GroupBox groupBox_zh;
        private JMControls.JMCheckBox jmckzh_all;
        private JMControls.JMDataGridView jm_dgv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn zhdgvck;
        private System.Windows.Forms.DataGridViewTextBoxColumn zhname;
    }
}
