/*
 * Shows one image file in its own window. The constructor stores the path and puts the file name
 * in the title. The Load handler reads the file into a copy held in a zoom-mode picture box, then
 * sizes and centres the window around the image. If the file cannot be read or decoded, a warning
 * is shown and the form closes itself.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// 查看图片附件
    /// </summary>
    public class FrmCKFuJian : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox jm_pb_FuJian;
        private string _path;

        public FrmCKFuJian(string path)
        {
            _path = path;
            InitializeComponent();
            this.Text = "查看附件 - " + Path.GetFileName(path);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The Bitmap created in Load belongs to this form, so it is released here when the
            // form is disposed.
            if (disposing && jm_pb_FuJian.Image != null)
            {
                jm_pb_FuJian.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.jm_pb_FuJian = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_FuJian)).BeginInit();
            this.SuspendLayout();
            // 
            // jm_pb_FuJian
            // 
            this.jm_pb_FuJian.BackColor = Color.White;
            this.jm_pb_FuJian.Dock = DockStyle.Fill;
            this.jm_pb_FuJian.Name = "jm_pb_FuJian";
            this.jm_pb_FuJian.SizeMode = PictureBoxSizeMode.Zoom;
            // 
            // FrmCKFuJian
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.jm_pb_FuJian);
            this.Name = "FrmCKFuJian";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmCKFuJian_Load);
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_FuJian)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmCKFuJian_Load(object sender, EventArgs e)
        {
            try
            {
                // 读入内存，不锁住附件文件（附件可能随后被删除）
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(_path)))
                using (Image img = Image.FromStream(ms))
                {
                    // Image.FromStream needs its stream open for as long as the image lives, and
                    // both ms and img are disposed when the using blocks end, so a separate Bitmap
                    // copy is what stays displayed.
                    jm_pb_FuJian.Image = new Bitmap(img);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("无法打开附件：" + _path, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The close is queued rather than done inside the Load handler, so the form shuts
                // after Load returns.
                this.BeginInvoke(new MethodInvoker(this.Close));
                return;
            }
            // 窗体大小随图片，但不超过屏幕工作区
            Rectangle wa = Screen.FromControl(this).WorkingArea;
            Size s = jm_pb_FuJian.Image.Size;
            // Each side is at least 200x150 and at most the working area less a margin; e.g. a
            // 100x80 image on a 1920x1040 area gives 200x150, and 3000x2000 gives 1880x980, with
            // Zoom keeping the aspect ratio inside.
            this.ClientSize = new Size(Math.Min(Math.Max(s.Width, 200), wa.Width - 40), Math.Min(Math.Max(s.Height, 150), wa.Height - 60));
            this.CenterToScreen();
        }
    }
}
