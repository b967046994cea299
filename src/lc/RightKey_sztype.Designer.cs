namespace lc
{
    partial class RightKey_sztype
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton jm_cms_tongji;
        private System.Windows.Forms.ToolStripButton jm_cms_ziji;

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.jm_cms_tongji = new System.Windows.Forms.ToolStripButton();
            this.jm_cms_ziji = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_cms_tongji,
            this.jm_cms_ziji});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip1.Location = new System.Drawing.Point(42, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(113, 77);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // jm_cms_tongji
            // 
            this.jm_cms_tongji.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_cms_tongji.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_cms_tongji.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_cms_tongji.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_cms_tongji.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
            this.jm_cms_tongji.Name = "jm_cms_tongji";
            this.jm_cms_tongji.Size = new System.Drawing.Size(57, 16);
            this.jm_cms_tongji.Text = "增加同级";
            this.jm_cms_tongji.Click += new System.EventHandler(this.jm_cms_Click);
            // 
            // jm_cms_ziji
            // 
            this.jm_cms_ziji.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_cms_ziji.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_cms_ziji.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_cms_ziji.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_cms_ziji.Margin = new System.Windows.Forms.Padding(0, 8, 0, 2);
            this.jm_cms_ziji.Name = "jm_cms_ziji";
            this.jm_cms_ziji.Size = new System.Drawing.Size(57, 16);
            this.jm_cms_ziji.Text = "增加子级";
            this.jm_cms_ziji.Click += new System.EventHandler(this.jm_cms_Click);
            // 
            // RightKey_sztype
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(122, 60);
            this.Controls.Add(this.toolStrip1);
            this.Name = "RightKey_sztype";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "RightKey_sztype";
            this.ZBaseColor = System.Drawing.Color.FromArgb(148, 210, 255);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
