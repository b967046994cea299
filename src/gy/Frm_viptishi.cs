/*
 * A fixed-size notice dialog with one message. Its only button carries DialogResult.OK and is also
 * the accept button, so clicking it or pressing Enter closes the modal dialog with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// VIP 提示：该功能需要正式（VIP）版
    /// </summary>
    public class Frm_viptishi : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button jm_btn_OK;

        public Frm_viptishi()
        {
            InitializeComponent();
        }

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
            this.label1 = new Label();
            this.jm_btn_OK = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(300, 60);
            this.label1.Text = "您使用的是试用版或试用期已过，该功能仅对VIP用户开放。\r\n请升级为VIP正式版后再使用此功能。";
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.DialogResult = DialogResult.OK;
            this.jm_btn_OK.Location = new Point(130, 90);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new Size(80, 26);
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            // 
            // Frm_viptishi
            // 
            this.AcceptButton = this.jm_btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(340, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.jm_btn_OK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_viptishi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VIP提示";
            this.ResumeLayout(false);
        }
    }
}
