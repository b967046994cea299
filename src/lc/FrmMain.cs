using System;
using System.Windows.Forms;

namespace lc
{
    public class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "个人理财";
            this.ResumeLayout(false);
        }
    }
}
