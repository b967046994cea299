/*
 * A TextBox with a gray child label that shows ZEmptyTextTip while the box is empty, so the tip
 * never becomes part of Text. ZDtype picks the input rules. Date types rewrite their text in
 * ZFormat when it is set from code and when focus leaves. Number types accept only digits, one
 * point and at most ZMedian decimals while typing. The text at entry is remembered so an
 * unparseable value can be restored on leaving.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 文本框：空白时显示提示文字（提示不算 Text），日期类保持 ZFormat 格式，数字类只收数字
    /// </summary>
    public class JMTextBox : TextBox
    {
        private Label lab_tishi;
        /// <summary>
        /// Byte limit checked only while typing; 0 or less turns the check off.
        /// </summary>
        private int _maxLen = 30;
        private string _zFormat = "yyyy-MM-dd";
        private string _zEmptyTextTip = "";
        private JMDataType _zDtype = JMDataType.Text;
        private int _zMedian = 2;
        /// <summary>
        /// The text when focus entered; OnLeave restores it when the final text does not parse.
        /// </summary>
        private string _jinRuText = "";

        public JMTextBox()
        {
            lab_tishi = new Label();
            lab_tishi.AutoSize = true;
            lab_tishi.ForeColor = Color.Gray;
            lab_tishi.Location = new Point(2, 2);
            lab_tishi.Cursor = Cursors.IBeam;
            lab_tishi.Visible = false;
            lab_tishi.MouseDown += new MouseEventHandler(lab_tishi_MouseDown);
            lab_tishi.MouseDoubleClick += new MouseEventHandler(lab_tishi_MouseDoubleClick);
            this.Controls.Add(lab_tishi);
        }

        #region 属性
        /// <summary>
        /// 可输入的最大字节数（汉字算两个）；只限制键入，不截断代码赋的值
        /// </summary>
        public int MaxLen
        {
            get { return _maxLen; }
            set { _maxLen = value; }
        }

        /// <summary>
        /// 日期类的显示格式
        /// </summary>
        public string ZFormat
        {
            get { return _zFormat; }
            set { _zFormat = string.IsNullOrEmpty(value) ? "yyyy-MM-dd" : value; }
        }

        /// <summary>
        /// 空白时显示的提示文字
        /// </summary>
        public string ZEmptyTextTip
        {
            get { return _zEmptyTextTip; }
            set
            {
                _zEmptyTextTip = value ?? "";
                lab_tishi.Text = _zEmptyTextTip;
                ShuaXinTiShi();
            }
        }

        /// <summary>
        /// 输入类型
        /// </summary>
        public JMDataType ZDtype
        {
            get { return _zDtype; }
            set { _zDtype = value; }
        }

        /// <summary>
        /// 数字类的小数位数
        /// </summary>
        public int ZMedian
        {
            get { return _zMedian; }
            set { _zMedian = value; }
        }

        /// <summary>
        /// 日期类把可识别的日期写成 ZFormat，其余原样保留
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            // A value that parses as a date in the current culture is stored in ZFormat; anything
            // else, including an empty string, is stored unchanged.
            set { base.Text = GuiFanRiQi(value); }
        }
        #endregion

        private bool ShiRiQi
        {
            get { return _zDtype == JMDataType.Date || _zDtype == JMDataType.时间型 || _zDtype == JMDataType.时间格式 || _zDtype == JMDataType.ZTDate; }
        }

        private bool ShiShuZi
        {
            get { return _zDtype == JMDataType.DT_Number || _zDtype == JMDataType.Decimal || _zDtype == JMDataType.Money || _zDtype == JMDataType.数字含小数; }
        }

        private string GuiFanRiQi(string value)
        {
            DateTime dt;
            if (ShiRiQi && !string.IsNullOrEmpty(value) && DateTime.TryParse(value, out dt))
                return dt.ToString(_zFormat);
            return value;
        }

        private void ShuaXinTiShi()
        {
            if (lab_tishi == null)
                return;
            lab_tishi.BackColor = this.BackColor;
            // The tip shows only when a tip is set and the box is empty. The label copies the
            // box's BackColor so it blends in.
            lab_tishi.Visible = _zEmptyTextTip != "" && this.TextLength == 0;
        }

        private void lab_tishi_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the label would otherwise go to the label, so focus is moved to the box.
            this.Focus();
        }

        private void lab_tishi_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Moves the coordinates from the label's space into the box's space by the label's
            // offset. For example, a double-click at (5,3) on the label is raised at (7,5).
            this.OnMouseDoubleClick(new MouseEventArgs(e.Button, e.Clicks, e.X + lab_tishi.Left, e.Y + lab_tishi.Top, e.Delta));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // The tip is refreshed before the event is raised, so TextChanged handlers already see
            // the label state updated.
            ShuaXinTiShi();
            base.OnTextChanged(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            ShuaXinTiShi();
        }

        protected override void OnEnter(EventArgs e)
        {
            _jinRuText = this.Text;
            base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Control characters such as Backspace skip every check, so deleting is never blocked.
            if (e.Handled || char.IsControl(e.KeyChar) || this.ReadOnly)
                return;
            // The prospective text after this key replaces the current selection; every check
            // below runs on it. For example, with MaxLen 4, "汉a" (3 bytes) rejects another Chinese
            // character (5 bytes) but accepts a digit.
            string xin = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, e.KeyChar.ToString());
            if (_maxLen > 0 && ZiJieShu(xin) > _maxLen)
            {
                e.Handled = true;
            }
            else if (ShiShuZi)
            {
                // 数字类：只收数字和一个小数点，小数位不超过 ZMedian
                int dian = xin.IndexOf('.');
                // Minus is never accepted here. With ZMedian 2, typing at the end of "1.25" gives
                // "1.253", which has 5-1-1 = 3 decimals and is rejected.
                if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '.')
                    || (dian >= 0 && xin.LastIndexOf('.') != dian)
                    || (dian >= 0 && xin.Length - dian - 1 > _zMedian))
                    e.Handled = true;
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            // 离开时：日期类写成 ZFormat，数字类不是数字就退回进入时的值
            if (this.Text != "" && !this.ReadOnly)
            {
                DateTime dt;
                decimal d;
                // Text that does not parse, as a date or as a number in the current culture, goes
                // back to what it was on entering. Such text can still arrive without passing
                // OnKeyPress, for example by pasting.
                if (ShiRiQi)
                    this.Text = DateTime.TryParse(this.Text, out dt) ? dt.ToString(_zFormat) : _jinRuText;
                else if (ShiShuZi && !decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                    this.Text = _jinRuText;
            }
            base.OnLeave(e);
        }

        private static int ZiJieShu(string s)
        {
            int n = 0;
            // Every character above 0xFF counts as two bytes, so "ab汉" counts as 4.
            foreach (char c in s)
                n += c > 0xFF ? 2 : 1;
            return n;
        }
    }
}
