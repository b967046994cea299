/*
 * Gives every derived form a borderless window with a hand-drawn title strip, a content panel
 * below it, keyboard shortcuts and a close prompt. The strip is painted in OnPaint, and the same
 * AnNiu rectangles drive both the button glyphs and OnMouseClick. The mouse handlers move the
 * window while a left drag that began in the strip is active. Ctrl+S and F1 are caught in
 * ProcessCmdKey before child controls see them. Derived forms set _isSaveData, or end with
 * DialogResult Yes or OK, to skip the unsaved-data prompt in OnFormClosing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// 窗体基类：自绘标题栏（图标、标题、最小化/最大化/关闭），内容面板 panel1，
    /// Ctrl+S 保存（OnSaveDate），F1 帮助（ZHelpPaht），关闭时未保存提示（_isSaveData）
    /// </summary>
    public class FormFather : Form
    {
        //标题栏高度
        private const int BiaoTiGao = 30;

        /// <summary>
        /// 内容面板：派生窗体的控件都放在这里，标题栏下方，四边锚定
        /// </summary>
        protected Panel panel1;

        /// <summary>
        /// 数据已保存（或无需保存）；为 false 时关闭窗体要确认
        /// </summary>
        protected bool _isSaveData = false;

        /// <summary>
        /// The help target is a file name relative to the program directory, optionally followed by
        /// # and a bookmark. The setter keeps it from ever being null.
        /// </summary>
        private string _ZHelpPaht = "";
        private bool _ZIsdrawIcon = false;
        private bool _ZIsdrawText = false;
        //拖动窗体
        private bool _tuoDong = false;
        /// <summary>
        /// Client point where the drag began. While _tuoDong is set, OnMouseMove moves the form by
        /// the mouse's offset from this point.
        /// </summary>
        private Point _tuoDongDian;

        public FormFather()
        {
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            // The panel sits 2 px in from the sides and 1 px below the title strip, clear of the
            // painted border.
            this.panel1.Location = new Point(2, BiaoTiGao + 1);
            this.panel1.Name = "panel1";
            // Leaves the title strip above and a 30 px strip below. Resizing keeps these margins
            // only after OnLoad anchors the panel.
            this.panel1.Size = new Size(this.ClientSize.Width - 4, this.ClientSize.Height - BiaoTiGao - 30);
            this.panel1.TabIndex = 0;
            // 
            // FormFather
            // 
            this.BackColor = Color.FromArgb(233, 244, 253);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            // With no system frame the form has no native caption. OnPaint therefore draws one,
            // and the mouse handlers supply dragging and the three buttons.
            this.FormBorderStyle = FormBorderStyle.None;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 帮助文档位置，如 "doc.htm#_Toc304367323"（F1 打开）
        /// </summary>
        [DefaultValue("")]
        public string ZHelpPaht
        {
            get { return _ZHelpPaht; }
            set { _ZHelpPaht = value ?? ""; }
        }

        /// <summary>
        /// 标题栏是否绘制图标
        /// </summary>
        [DefaultValue(false)]
        public bool ZIsdrawIcon
        {
            get { return _ZIsdrawIcon; }
            // Repaints so the title strip reflects the change at once.
            set { _ZIsdrawIcon = value; Invalidate(); }
        }

        /// <summary>
        /// 标题栏是否绘制标题文字
        /// </summary>
        [DefaultValue(false)]
        public bool ZIsdrawText
        {
            get { return _ZIsdrawText; }
            set { _ZIsdrawText = value; Invalidate(); }
        }

        /// <summary>
        /// 保存当前操作（Ctrl+S），派生窗体重写
        /// </summary>
        public virtual void OnSaveDate()
        {
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys are caught here, before the focused child control receives them; returning true
            // stops further handling.
            if (keyData == (Keys.Control | Keys.S))
            {
                OnSaveDate();
                return true;
            }
            if (keyData == Keys.F1)
            {
                OpenHelp();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //打开帮助文档（程序目录下的 doc.htm）的书签位置
        private void OpenHelp()
        {
            if (_ZHelpPaht == "")
            {
                return;
            }
            // Splits at the first # only: doc.htm#_Toc1#x gives doc.htm and _Toc1#x, and a value
            // without # gives a single part.
            string[] ss = _ZHelpPaht.Split(new char[] { '#' }, 2);
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ss[0]);
            if (!File.Exists(file))
            {
                MessageBox.Show("帮助文件不存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The bookmark is appended to the file URI as a fragment. Process.Start hands the URI
            // to the system's handler, and a failure is shown in a message box rather than thrown.
            string url = new Uri(file).AbsoluteUri + (ss.Length > 1 ? "#" + ss[1] : "");
            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法打开帮助文件：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // 派生窗体在运行时按设计像素改大小（如 Frmincome 的 groupBox1 与 this.Size），
        // 所以整个窗体保持设计时的像素布局，不随字体（AutoScaleMode.Font）缩放
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Passing factor 1 keeps the form's own bounds at design pixels, matching
            // ScaleChildren returning false for the children.
            base.ScaleControl(new SizeF(1F, 1F), specified);
        }

        protected override void OnLoad(EventArgs e)
        {
            // 设计器先设 panel1.Size 再设 ClientSize，所以到这里才锚定，按此时的边距随窗体缩放
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // 先让派生窗体的 FormClosing 处理，它取消了就不再提示
            base.OnFormClosing(e);
            // 以 Yes/OK 结束的对话框已完成保存（Mono 在设 DialogResult 时即关闭，先于 _isSaveData 赋值）
            if (e.Cancel || _isSaveData || DialogResult == DialogResult.Yes || DialogResult == DialogResult.OK)
            {
                // A derived handler's cancel, a saved state, or a Yes or OK result all close
                // without asking.
                return;
            }
            // Closes not started by the user, such as application exit or system shutdown, also
            // skip the prompt.
            if (e.CloseReason != CloseReason.UserClosing && e.CloseReason != CloseReason.None)
            {
                return;
            }
            if (MessageBox.Show("数据尚未保存，确定要退出吗？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Any answer but Yes keeps the form open.
                e.Cancel = true;
            }
        }

        #region 标题栏
        //标题栏按钮位置：0 关闭，1 最大化，2 最小化（不显示的为空）
        private Rectangle AnNiu(int i)
        {
            // Buttons are 24×22 at y 4, packed right to left 26 px apart, skipping hidden ones.
            // With a width of 400, close is at x 370, maximize at 344 and minimize at 318. If
            // MaximizeBox is false, index 1 is empty and minimize moves to 344.
            int x = this.ClientSize.Width - 30;
            if (i == 0)
            {
                return new Rectangle(x, 4, 24, 22);
            }
            if (this.MaximizeBox)
            {
                x -= 26;
                if (i == 1)
                {
                    return new Rectangle(x, 4, 24, 22);
                }
            }
            else if (i == 1)
            {
                return Rectangle.Empty;
            }
            if (this.MinimizeBox)
            {
                return new Rectangle(x - 26, 4, 24, 22);
            }
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle bt = new Rectangle(0, 0, this.ClientSize.Width, BiaoTiGao);
            // A gradient brush needs a non-empty rectangle, so nothing is drawn while the client
            // area has no width.
            if (bt.Width <= 0)
            {
                return;
            }
            using (LinearGradientBrush br = new LinearGradientBrush(bt, Color.FromArgb(51, 161, 224), Color.FromArgb(148, 200, 255), LinearGradientMode.Vertical))
            {
                g.FillRectangle(br, bt);
            }
            int x = 8;
            if (_ZIsdrawIcon && this.ShowIcon && this.Icon != null)
            {
                g.DrawIcon(this.Icon, new Rectangle(x, 7, 16, 16));
                // Shifts the title text right, past the 16 px icon plus a 4 px gap.
                x += 20;
            }
            if (_ZIsdrawText)
            {
                using (Font f = new Font(this.Font, FontStyle.Bold))
                {
                    // The text area stops 90 px short of the right edge to stay clear of the
                    // buttons, and EndEllipsis trims titles that do not fit.
                    TextRenderer.DrawText(g, this.Text, f, new Rectangle(x, 0, this.ClientSize.Width - x - 90, BiaoTiGao), Color.White,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            // Glyph order matches AnNiu's indices 0, 1 and 2; the empty rectangles of hidden
            // buttons are skipped.
            string[] fuHao = { "×", "□", "－" };
            for (int i = 0; i < 3; i++)
            {
                Rectangle r = AnNiu(i);
                if (r.IsEmpty)
                {
                    continue;
                }
                TextRenderer.DrawText(g, fuHao[i], this.Font, r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            using (Pen p = new Pen(Color.FromArgb(51, 161, 224)))
            {
                // Using width and height minus 1 keeps the one-pixel border's right and bottom
                // lines inside the client area.
                g.DrawRectangle(p, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // A drag starts only with the left button, in the title strip, on a window in normal
            // state, and not on a button, so clicks on the buttons still reach OnMouseClick.
            if (e.Button == MouseButtons.Left && e.Y < BiaoTiGao && this.WindowState == FormWindowState.Normal
                && !AnNiu(0).Contains(e.Location) && !AnNiu(1).Contains(e.Location) && !AnNiu(2).Contains(e.Location))
            {
                _tuoDong = true;
                _tuoDongDian = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_tuoDong)
            {
                // e is relative to the form, so adding its offset from the grab point moves the
                // window under the cursor. Grabbed at (100,10), a move reported at (105,12) shifts
                // the form 5 right and 2 down, after which the cursor is back at (100,10).
                this.Location = new Point(this.Location.X + e.X - _tuoDongDian.X, this.Location.Y + e.Y - _tuoDongDian.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release ends dragging.
            _tuoDong = false;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (AnNiu(0).Contains(e.Location))
            {
                // Close runs OnFormClosing, so the unsaved-data prompt applies to the painted
                // close button too.
                this.Close();
            }
            else if (AnNiu(1).Contains(e.Location))
            {
                // Toggles between maximized and normal.
                this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            }
            else if (AnNiu(2).Contains(e.Location))
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The buttons, title width and border all depend on ClientSize, so the whole form is
            // repainted.
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Only the title strip shows Text, so only that strip is invalidated.
            Invalidate(new Rectangle(0, 0, this.ClientSize.Width, BiaoTiGao));
        }
        #endregion
    }
}
