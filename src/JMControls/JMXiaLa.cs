using System;
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 下拉部件：无边框小窗体，显示在所属控件下方，失去焦点即收起（JMComboBoxAdd、JMTreeComboBox 共用）
    /// </summary>
    internal class JMXiaLa : Form
    {
        private DateTime shouQiShiJian = DateTime.MinValue;

        public JMXiaLa(Control neiRong)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.KeyPreview = true;
            neiRong.Dock = DockStyle.Fill;
            this.Controls.Add(neiRong);
            new WaiBuDianJi(this, ShouQi);
        }

        /// <summary>
        /// 在 kongJian 下方显示，宽度不小于 kongJian；已显示或刚因点击下拉按钮收起时改为收起
        /// </summary>
        public void XianShi(Control kongJian, Size daXiao)
        {
            if (this.Visible || (DateTime.Now - shouQiShiJian).TotalMilliseconds < 300)
            {
                ShouQi();
                return;
            }
            Form f = kongJian.FindForm();
            if (f != null && this.Owner != f)
                this.Owner = f;
            this.Size = new Size(Math.Max(daXiao.Width, kongJian.Width), Math.Max(daXiao.Height, 50));
            this.Location = kongJian.PointToScreen(new Point(0, kongJian.Height));
            this.Show();
            this.Activate();
        }

        /// <summary>
        /// 收起
        /// </summary>
        public void ShouQi()
        {
            if (this.Visible)
                shouQiShiJian = DateTime.Now;
            this.Hide();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            ShouQi();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                ShouQi();
            base.OnKeyDown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 用户关闭只是收起，窗体随所属控件释放
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                ShouQi();
            }
            base.OnFormClosing(e);
        }
    }
}
