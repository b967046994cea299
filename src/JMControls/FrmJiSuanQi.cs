/*
 * A small calculator window for one JMTextNumCalc. It opens right under that control and starts
 * with the control's current text as the expression. It builds its keypad in code and evaluates
 * the expression with DataTable.Compute. The confirm button passes the decimal result back through
 * XieHui and closes the window. All keypad buttons share one click handler that acts on the
 * button's caption, so changing a caption changes what that button does.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// JMTextNumCalc 的小计算器：输入算式，“=”算出结果，“确定”把结果写回数字框
    /// </summary>
    internal class FrmJiSuanQi : Form
    {
        private JMTextNumCalc suoShu;
        private TextBox txt_suanshi;

        public FrmJiSuanQi(JMTextNumCalc _suoShu, string chuZhi)
        {
            suoShu = _suoShu;
            InitializeComponent();
            // Group separators are stripped so a formatted value becomes a bare number the
            // expression parser can take. For example, "1,234.50" becomes "1234.50" under a
            // culture that groups with commas.
            txt_suanshi.Text = (chuZhi ?? "").Replace(NumberFormatInfo.CurrentInfo.NumberGroupSeparator, "").Trim();
            // The owner's bottom-left corner in screen coordinates, so the window appears directly
            // under it. StartPosition is Manual, which makes this Location hold.
            this.Location = _suoShu.PointToScreen(new Point(0, _suoShu.Height));
        }

        /// <summary>
        /// The keypad is four columns 37 pixels apart and rows 25 pixels apart: key index 6 lands
        /// at (4+2*37, 29+1*25) = (78, 54). The 20 keys fill five rows, and the confirm button
        /// takes the sixth.
        /// </summary>
        private void InitializeComponent()
        {
            string[] anJian = { "7", "8", "9", "/", "4", "5", "6", "*", "1", "2", "3", "-", "0", ".", "=", "+", "C", "←", "(", ")" };
            this.txt_suanshi = new TextBox();
            this.SuspendLayout();
            this.txt_suanshi.Location = new Point(4, 4);
            this.txt_suanshi.Size = new Size(148, 21);
            this.txt_suanshi.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(this.txt_suanshi);
            for (int i = 0; i < anJian.Length; i++)
            {
                Button btn = new Button();
                btn.Text = anJian[i];
                btn.Location = new Point(4 + (i % 4) * 37, 29 + (i / 4) * 25);
                btn.Size = new Size(36, 24);
                btn.TabStop = false;
                btn.Click += new EventHandler(btn_Click);
                this.Controls.Add(btn);
            }
            Button btn_queding = new Button();
            btn_queding.Text = "确定";
            btn_queding.Location = new Point(4, 29 + 5 * 25);
            btn_queding.Size = new Size(148, 24);
            btn_queding.Click += new EventHandler(btn_queding_Click);
            this.Controls.Add(btn_queding);
            this.AcceptButton = btn_queding;
            this.ClientSize = new Size(156, 29 + 6 * 25 + 2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.Text = "计算器";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 算出算式的值；算不出返回 null
        /// </summary>
        internal decimal? SuanChu()
        {
            try
            {
                // Compute treats the whole text as a DataTable expression, so an empty or
                // malformed text throws and goes to the catch.
                object o = new DataTable().Compute(txt_suanshi.Text, "");
                return Convert.ToDecimal(o, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Any failure, including a syntax error or a result too large for decimal, becomes
                // null, and each caller decides how to react.
                return null;
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            string s = ((Button)sender).Text;
            if (s == "C")
                txt_suanshi.Text = "";
            else if (s == "←")
            {
                if (txt_suanshi.Text.Length > 0)
                    txt_suanshi.Text = txt_suanshi.Text.Substring(0, txt_suanshi.Text.Length - 1);
            }
            else if (s == "=")
            {
                decimal? d = SuanChu();
                if (d.HasValue)
                    txt_suanshi.Text = d.Value.ToString(CultureInfo.InvariantCulture);
            }
            else
                txt_suanshi.Text += s;
            // Moves the caret back to the end after every key, so typing always continues at the
            // end.
            txt_suanshi.SelectionStart = txt_suanshi.Text.Length;
        }

        private void btn_queding_Click(object sender, EventArgs e)
        {
            decimal? d = SuanChu();
            // On an expression that cannot be evaluated, the text is selected and focused for
            // correction, and the window stays open.
            if (!d.HasValue)
            {
                txt_suanshi.SelectAll();
                txt_suanshi.Focus();
                return;
            }
            suoShu.XieHui(d.Value);
            this.Close();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            base.OnKeyDown(e);
        }
    }
}
