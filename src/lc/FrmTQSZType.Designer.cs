namespace lc
{
    partial class FrmTQSZType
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
            this.jm_tv_ShouZhi = new System.Windows.Forms.TreeView();
            this.jm_rb_shouru = new JMControls.JMRadioButton();
            this.jm_rb_zhichu = new JMControls.JMRadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_rb_zhichu);
            this.panel1.Controls.Add(this.jm_rb_shouru);
            this.panel1.Controls.Add(this.jm_tv_ShouZhi);
            this.panel1.Size = new System.Drawing.Size(379, 451);
            // 
            // jm_tv_ShouZhi
            // 
            this.jm_tv_ShouZhi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_tv_ShouZhi.Location = new System.Drawing.Point(2, 34);
            this.jm_tv_ShouZhi.Name = "jm_tv_ShouZhi";
            this.jm_tv_ShouZhi.Size = new System.Drawing.Size(376, 414);
            this.jm_tv_ShouZhi.TabIndex = 3;
            this.jm_tv_ShouZhi.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.jm_tv_ShouZhi_NodeMouseDoubleClick);
            // 
            // jm_rb_shouru
            // 
            this.jm_rb_shouru.AutoSize = true;
            this.jm_rb_shouru.Checked = true;
            this.jm_rb_shouru.Location = new System.Drawing.Point(14, 10);
            this.jm_rb_shouru.Name = "jm_rb_shouru";
            this.jm_rb_shouru.Size = new System.Drawing.Size(47, 16);
            this.jm_rb_shouru.TabIndex = 6;
            this.jm_rb_shouru.TabStop = true;
            this.jm_rb_shouru.Text = "收入";
            this.jm_rb_shouru.UseVisualStyleBackColor = true;
            this.jm_rb_shouru.CheckedChanged += new System.EventHandler(this.jm_rb_shouru_CheckedChanged);
            // 
            // jm_rb_zhichu
            // 
            this.jm_rb_zhichu.AutoSize = true;
            this.jm_rb_zhichu.Location = new System.Drawing.Point(70, 10);
            this.jm_rb_zhichu.Name = "jm_rb_zhichu";
            this.jm_rb_zhichu.Size = new System.Drawing.Size(47, 16);
            this.jm_rb_zhichu.TabIndex = 7;
            this.jm_rb_zhichu.Text = "支出";
            this.jm_rb_zhichu.UseVisualStyleBackColor = true;
            // 
            // FrmTQSZType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 512);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTQSZType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择收入/支出";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmTQSZType_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView jm_tv_ShouZhi;
        private JMControls.JMRadioButton jm_rb_shouru;
        private JMControls.JMRadioButton jm_rb_zhichu;
    }
}
