/*
 * A bordered number box made of a borderless text box and a small calculator button. Typing is
 * checked key by key: digits, one point, at most ZMedian decimals, and a leading minus only when
 * ZNegative is set. On leaving, a non-number goes back to the text it had on entry. The button
 * raises BeforCalcClick, then opens a FrmJiSuanQi seeded with the current text. That window calls
 * XieHui with its result, which is rounded and formatted to ZMedian places. Text assigned from
 * code is stored without any check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 带计算器按钮的数字框：Text 原样保存代码赋的值；按钮先触发 BeforCalcClick，未取消才打开计算器，结果写回 Text
    /// </summary>
    public class JMTextNumCalc : UserControl
    {
        public delegate void ClikeEventHandle(object sender, WizardClickEventArgs e);
        /// <summary>
        /// 点击计算器按钮、打开计算器之前触发；Cancel = true 时不打开
        /// </summary>
        public event ClikeEventHandle BeforCalcClick;

        private TextBox txt_shuzi;
        private Button btn_jisuan;
        /// <summary>
        /// Holds at most one open calculator; opening a new one closes the previous one first.
        /// </summary>
        private FrmJiSuanQi jiSuanQi = null;
        private bool _readOnly = false;
        private int _zMedian = 2;
        private Color _zBorderColor = Color.FromArgb(51, 161, 224);
        private bool _zNegative = false;
        /// <summary>
        /// Text when the inner box got focus, restored by txt_shuzi_Leave.
        /// </summary>
        private string _jinRuText = "";

        public JMTextNumCalc()
        {
            txt_shuzi = new TextBox();
            btn_jisuan = new Button();

            txt_shuzi.BorderStyle = BorderStyle.None;
            txt_shuzi.BackColor = Color.White;
            txt_shuzi.TextAlign = HorizontalAlignment.Right;
            txt_shuzi.Dock = DockStyle.Fill;
            txt_shuzi.Text = "0.00";
            txt_shuzi.Enter += new EventHandler(txt_shuzi_Enter);
            txt_shuzi.Leave += new EventHandler(txt_shuzi_Leave);
            txt_shuzi.KeyPress += new KeyPressEventHandler(txt_shuzi_KeyPress);

            btn_jisuan.Dock = DockStyle.Right;
            btn_jisuan.Width = 20;
            btn_jisuan.Image = JiSuanQiTu();
            btn_jisuan.BackColor = Color.FromArgb(225, 240, 252);
            btn_jisuan.TabStop = false;
            btn_jisuan.FlatStyle = FlatStyle.Flat;
            btn_jisuan.FlatAppearance.BorderSize = 0;
            btn_jisuan.Click += new EventHandler(btn_jisuan_Click);

            this.BackColor = Color.White;
            // The padding keeps the inner box and button clear of the one-pixel border drawn in
            // OnPaint.
            this.Padding = new Padding(2, 3, 1, 1);
            this.Controls.Add(txt_shuzi);
            this.Controls.Add(btn_jisuan);
            this.Size = new Size(121, 21);
        }

        #region 属性
        /// <summary>
        /// 数字文本，代码赋什么就保存什么
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return txt_shuzi == null ? "" : txt_shuzi.Text; }
            set
            {
                // txt_shuzi is null until the constructor body runs, so until then reads return ""
                // and writes are dropped.
                if (txt_shuzi != null)
                    txt_shuzi.Text = value;
            }
        }

        /// <summary>
        /// 只读：不能输入，也不能用计算器
        /// </summary>
        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                txt_shuzi.ReadOnly = value;
                txt_shuzi.BackColor = Color.White;
                // The disabled button and the early return in DaKaiJiSuanQi both keep the
                // calculator closed while read-only.
                btn_jisuan.Enabled = !value;
            }
        }

        /// <summary>
        /// 小数位数（输入和计算结果）
        /// </summary>
        public int ZMedian
        {
            get { return _zMedian; }
            set { _zMedian = value; }
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color ZBorderColor
        {
            get { return _zBorderColor; }
            set
            {
                _zBorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 允许输入负数
        /// </summary>
        public bool ZNegative
        {
            get { return _zNegative; }
            set { _zNegative = value; }
        }
        #endregion

        /// <summary>
        /// 计算器按钮的小图标（外框、显示条、3×3 按键）
        /// </summary>
        private static Bitmap JiSuanQiTu()
        {
            Bitmap tu = new Bitmap(11, 13);
            using (Graphics g = Graphics.FromImage(tu))
            {
                // DrawRectangle covers width+1 by height+1 pixels, so 10×12 outlines the full
                // 11×13 bitmap.
                g.DrawRectangle(Pens.DimGray, 0, 0, 10, 12);
                g.FillRectangle(Brushes.SteelBlue, 2, 2, 7, 2);
                // Key dots are 2 pixels wide, 3 pixels apart horizontally and 2 apart vertically;
                // the last one (i=2, j=2) sits at (8,10).
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        g.FillRectangle(Brushes.DimGray, 2 + i * 3, 6 + j * 2, 2, 1);
            }
            return tu;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(_zBorderColor))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Repaints the whole control on resize so the border is drawn again at the new edges.
            Invalidate();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            txt_shuzi.Focus();
        }

        private void txt_shuzi_Enter(object sender, EventArgs e)
        {
            _jinRuText = txt_shuzi.Text;
        }

        private void txt_shuzi_Leave(object sender, EventArgs e)
        {
            // 键入的不是数字就退回进入时的值
            decimal d;
            // Read-only or empty text is left alone. Parsing uses the current culture, so
            // "1,234.5" passes where commas group digits, while "1.2.3" is reverted.
            if (!_readOnly && txt_shuzi.Text != "" && !decimal.TryParse(txt_shuzi.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                txt_shuzi.Text = _jinRuText;
        }

        private void txt_shuzi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 只收数字、一个小数点，负号（ZNegative）只在最前面；小数位不超过 ZMedian
            if (char.IsControl(e.KeyChar))
                return;
            int weiZhi = txt_shuzi.SelectionStart;
            // The prospective text after the key replaces the current selection.
            string xin = txt_shuzi.Text.Remove(weiZhi, txt_shuzi.SelectionLength).Insert(weiZhi, e.KeyChar.ToString());
            int dian = xin.IndexOf('.');
            // A minus is accepted only with ZNegative and the caret at position 0.
            bool keYi = char.IsDigit(e.KeyChar) || e.KeyChar == '.' || (e.KeyChar == '-' && _zNegative && weiZhi == 0);
            // Rejects a minus anywhere but index 0: typing "-" before "-5" gives "--5", whose last
            // minus is at 1. With ZMedian 2, adding a digit after "3.14" gives 3 decimals and is
            // rejected.
            if (!keYi
                || xin.LastIndexOf('-') > 0
                || (dian >= 0 && xin.LastIndexOf('.') != dian)
                || (dian >= 0 && xin.Length - dian - 1 > _zMedian))
                e.Handled = true;
        }

        private void btn_jisuan_Click(object sender, EventArgs e)
        {
            DaKaiJiSuanQi();
        }

        /// <summary>
        /// 计算器按钮：先问 BeforCalcClick，未取消才打开计算器
        /// </summary>
        private void DaKaiJiSuanQi()
        {
            if (_readOnly)
                return;
            WizardClickEventArgs e = new WizardClickEventArgs();
            if (BeforCalcClick != null)
                BeforCalcClick(this, e);
            if (e.Cancel)
                return;
            if (jiSuanQi != null && !jiSuanQi.IsDisposed)
                jiSuanQi.Close();
            // The calculator is shown modeless; its result comes back only through XieHui.
            jiSuanQi = new FrmJiSuanQi(this, txt_shuzi.Text);
            jiSuanQi.Show();
        }

        /// <summary>
        /// 计算器的结果按 ZMedian 位小数写回
        /// </summary>
        internal void XieHui(decimal jieGuo)
        {
            // Rounds half away from zero, then formats with exactly ZMedian decimals in the
            // current culture. For example, with ZMedian 2, 2.345 becomes "2.35", and 2 becomes
            // "2.00".
            txt_shuzi.Text = Math.Round(jieGuo, _zMedian, MidpointRounding.AwayFromZero).ToString("F" + _zMedian);
        }
    }
}
