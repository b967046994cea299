namespace lc
{
    partial class FrmFuJian
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.jm_dgv_FuJian = new JMControls.JMDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jm_btn_DaoChu = new JMControls.JMButton();
            this.jm_btn_Delete = new JMControls.JMButton();
            this.label1 = new System.Windows.Forms.Label();
            this.ofd = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_FuJian)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.jm_btn_Delete);
            this.panel1.Controls.Add(this.jm_btn_DaoChu);
            this.panel1.Controls.Add(this.jm_dgv_FuJian);
            this.panel1.Size = new System.Drawing.Size(578, 485);
            // 
            // jm_dgv_FuJian
            // 
            this.jm_dgv_FuJian.AllowUserToAddRows = false;
            this.jm_dgv_FuJian.AllowUserToDeleteRows = false;
            this.jm_dgv_FuJian.AllowUserToOrderColumns = true;
            this.jm_dgv_FuJian.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_dgv_FuJian.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv_FuJian.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv_FuJian.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            this.jm_dgv_FuJian.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv_FuJian.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.jm_dgv_FuJian.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv_FuJian.Location = new System.Drawing.Point(15, 43);
            this.jm_dgv_FuJian.Name = "jm_dgv_FuJian";
            this.jm_dgv_FuJian.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv_FuJian.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jm_dgv_FuJian.ReadOnly = true;
            this.jm_dgv_FuJian.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_FuJian.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv_FuJian.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_FuJian.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_FuJian.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv_FuJian.RowTemplate.Height = 23;
            this.jm_dgv_FuJian.SecondaryLength = 2;
            this.jm_dgv_FuJian.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv_FuJian.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv_FuJian.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv_FuJian.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jm_dgv_FuJian.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_FuJian.Size = new System.Drawing.Size(547, 371);
            this.jm_dgv_FuJian.SxColumnsIndex = null;
            this.jm_dgv_FuJian.SxColumnsIndexLen = null;
            this.jm_dgv_FuJian.TabIndex = 0;
            this.jm_dgv_FuJian.ZShowCaiDan = false;
            this.jm_dgv_FuJian.Zxmlname = null;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "丢失附件名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 350;
            // 
            // jm_btn_DaoChu
            // 
            this.jm_btn_DaoChu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_DaoChu.Location = new System.Drawing.Point(382, 433);
            this.jm_btn_DaoChu.Name = "jm_btn_DaoChu";
            this.jm_btn_DaoChu.Size = new System.Drawing.Size(80, 30);
            this.jm_btn_DaoChu.TabIndex = 1;
            this.jm_btn_DaoChu.Text = "导出到txt";
            this.jm_btn_DaoChu.UseVisualStyleBackColor = true;
            this.jm_btn_DaoChu.Click += new System.EventHandler(this.jm_btn_DaoChu_Click);
            // 
            // jm_btn_Delete
            // 
            this.jm_btn_Delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_Delete.Location = new System.Drawing.Point(482, 433);
            this.jm_btn_Delete.Name = "jm_btn_Delete";
            this.jm_btn_Delete.Size = new System.Drawing.Size(80, 30);
            this.jm_btn_Delete.TabIndex = 2;
            this.jm_btn_Delete.Text = "删除";
            this.jm_btn_Delete.UseVisualStyleBackColor = true;
            this.jm_btn_Delete.Click += new System.EventHandler(this.jm_btn_Delete_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(15, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(315, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "注：单击右上角关闭按钮，将会删除丢失的附件。";
            // 
            // FrmFuJian
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 543);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFuJian";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "附件丢失";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmFuJian_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFuJian_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_FuJian)).EndInit();
            this.ResumeLayout(false);

        }

        private JMControls.JMDataGridView jm_dgv_FuJian;
        private JMControls.JMButton jm_btn_Delete;
        private JMControls.JMButton jm_btn_DaoChu;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog ofd;
    }
}
