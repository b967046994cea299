/*
 * A borderless, topmost popup form filled with ZBaseColor and framed with a one-pixel darker line.
 * It closes itself when it loses activation and passes its Close to WaiBuDianJi, so a caller only
 * sets Location and shows it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 弹出菜单窗体：无边框、不进任务栏，显示在调用方给的 Location，失去焦点或在窗体外点击即关闭；ZBaseColor 为底色
    /// </summary>
    public class JMMenuForm : Form
    {
        private Color _zBaseColor = Color.FromArgb(148, 210, 255);
        private ShowType _stype = ShowType.TreeView;

        public JMMenuForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.BackColor = _zBaseColor;
            // The WaiBuDianJi instance is not kept in a field; only the form's Close is handed
            // over as its callback.
            new WaiBuDianJi(this, Close);
        }

        /// <summary>
        /// 底色
        /// </summary>
        public Color ZBaseColor
        {
            get { return _zBaseColor; }
            set
            {
                _zBaseColor = value;
                this.BackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 显示样式
        /// </summary>
        public ShowType Stype
        {
            get { return _stype; }
            set { _stype = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // ControlPaint.Dark derives the frame color from the base color, so the frame follows
            // ZBaseColor changes.
            using (Pen p = new Pen(ControlPaint.Dark(_zBaseColor)))
                e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Close runs only while the form is live, since deactivation can also happen during
            // disposal.
            if (!this.IsDisposed && !this.Disposing)
                this.Close();
        }
    }
}
