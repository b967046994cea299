/*
 * A combo-like control built from a text box, a drop button and a panel handed to xiaLa. The panel
 * holds a list of the data source's rows above a row with an input box and an add button. Rows
 * come from DataSource as an IList or IListSource, and columns are read by property descriptor
 * through DisplayMember and ValueMember. The list box holds only display strings, while
 * _selectedIndex indexes the underlying list. DataSource, DisplayMember, SelectedValue and Text
 * all end in the SelectedIndex setter, the one place the selection and shown text change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 可新增的下拉框：绑定 DataSource 的列表，下拉部分底部有输入框和“新增”按钮，
    /// 按钮触发 ClikeBootomButton（输入的文字、参数、控件本身），处理方置 Cancel 时下拉保持打开
    /// </summary>
    public class JMComboBoxAdd : UserControl
    {
        /// <summary>
        /// Parameters are the entered text, the cancellable arguments, then the control itself.
        /// </summary>
        public delegate void ClikeEventHandle(string _text, WizardClickEventArgs e, object sender);
        /// <summary>
        /// 点击下拉底部的新增按钮时触发
        /// </summary>
        public event ClikeEventHandle ClikeBootomButton;

        private TextBox txt_wenben;
        private Button btn_xiala;
        private Panel pan_xiala;
        private ListBox lst_xiang;
        private Panel pan_di;
        private TextBox txt_xinZeng;
        private Button btn_xinZeng;
        private JMXiaLa xiaLa;

        private object _dataSource = null;
        private string _displayMember = "";
        private string _valueMember = "";
        /// <summary>
        /// -1 means nothing is selected. The index refers to LieBiao(), not lst_xiang, though both
        /// share one order after ShuaXinXiang.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// The size handed to xiaLa.XianShi when the drop button is pressed.
        /// </summary>
        private Size _zExSize = new Size(200, 300);

        public JMComboBoxAdd()
        {
            txt_wenben = new TextBox();
            btn_xiala = new Button();
            pan_xiala = new Panel();
            lst_xiang = new ListBox();
            pan_di = new Panel();
            txt_xinZeng = new TextBox();
            btn_xinZeng = new Button();

            txt_wenben.BorderStyle = BorderStyle.FixedSingle;
            txt_wenben.BackColor = Color.White;
            txt_wenben.Dock = DockStyle.Fill;
            txt_wenben.Click += new EventHandler(txt_wenben_Click);

            btn_xiala.Dock = DockStyle.Right;
            btn_xiala.Width = 18;
            btn_xiala.Text = "▼";
            btn_xiala.Font = new Font(FontFamily.GenericSansSerif, 6F);
            btn_xiala.TabStop = false;
            btn_xiala.Click += new EventHandler(btn_xiala_Click);

            lst_xiang.Dock = DockStyle.Fill;
            lst_xiang.IntegralHeight = false;
            lst_xiang.BorderStyle = BorderStyle.None;
            lst_xiang.MouseClick += new MouseEventHandler(lst_xiang_MouseClick);
            lst_xiang.KeyDown += new KeyEventHandler(lst_xiang_KeyDown);

            txt_xinZeng.Dock = DockStyle.Fill;
            txt_xinZeng.KeyDown += new KeyEventHandler(txt_xinZeng_KeyDown);
            btn_xinZeng.Dock = DockStyle.Right;
            btn_xinZeng.Width = 48;
            btn_xinZeng.Text = "新增";
            btn_xinZeng.Click += new EventHandler(btn_xinZeng_Click);
            pan_di.Dock = DockStyle.Bottom;
            pan_di.Height = 26;
            pan_di.Padding = new Padding(1);
            pan_di.Controls.Add(txt_xinZeng);
            pan_di.Controls.Add(btn_xinZeng);

            pan_xiala.BorderStyle = BorderStyle.FixedSingle;
            pan_xiala.BackColor = Color.White;
            pan_xiala.Controls.Add(lst_xiang);
            pan_xiala.Controls.Add(pan_di);
            // pan_xiala is never added to this.Controls; it is only handed to xiaLa.
            xiaLa = new JMXiaLa(pan_xiala);

            this.Controls.Add(txt_wenben);
            this.Controls.Add(btn_xiala);
            this.Size = new Size(121, 21);
        }

        #region 属性
        /// <summary>
        /// 数据源（DataTable 等）；赋值后选中第一行
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                ShuaXinXiang();
                // A new source always resets the selection: to the first row, or to -1 when the
                // source is empty or not a list.
                SelectedIndex = lst_xiang.Items.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>
        /// 显示列
        /// </summary>
        public string DisplayMember
        {
            get { return _displayMember; }
            set
            {
                _displayMember = value ?? "";
                ShuaXinXiang();
                // Reapplies the current index so the text box shows that row under the new display
                // column.
                SelectedIndex = _selectedIndex;
            }
        }

        /// <summary>
        /// 值列
        /// </summary>
        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value ?? ""; }
        }

        /// <summary>
        /// 选中行的序号，-1 为未选（Text 为空）
        /// </summary>
        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                IList lb = LieBiao();
                // Out-of-range values become -1 instead of throwing. For example, SelectedIndex =
                // 5 on a 3-row source clears both the selection and the text.
                _selectedIndex = (lb == null || value < 0 || value >= lb.Count) ? -1 : value;
                txt_wenben.Text = _selectedIndex < 0 ? "" : XianShiWen(lb[_selectedIndex]);
                // Covers a list box with fewer items than the source, which happens when rows are
                // added to the source and ShuaXinXiang has not run.
                lst_xiang.SelectedIndex = _selectedIndex < lst_xiang.Items.Count ? _selectedIndex : -1;
            }
        }

        /// <summary>
        /// 选中行 ValueMember 列的值；赋值时按值（字符串比较）选中
        /// </summary>
        public object SelectedValue
        {
            get
            {
                IList lb = LieBiao();
                if (_selectedIndex < 0 || lb == null)
                    return null;
                return LieZhi(lb[_selectedIndex], _valueMember);
            }
            // A value with no match gives -1, so assigning an unknown value clears the selection.
            set { SelectedIndex = ZhaoXiang(value, _valueMember); }
        }

        /// <summary>
        /// 显示的文字；赋值时选中显示文字（或值）相同的行
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return txt_wenben == null ? "" : txt_wenben.Text; }
            set
            {
                if (txt_wenben == null)
                    return;
                // Tries the display column first, then the value column. For example, Text = "3"
                // picks a row displayed as "3" over a row whose value is 3.
                int i = ZhaoXiang(value, _displayMember);
                if (i < 0)
                    i = ZhaoXiang(value, _valueMember);
                SelectedIndex = i;
                // With no match the assigned text stays as free text, while SelectedIndex remains
                // -1.
                if (i < 0)
                    txt_wenben.Text = value;
            }
        }

        /// <summary>
        /// true 时只能选择不能输入
        /// </summary>
        public bool TextReadOnly
        {
            get { return txt_wenben.ReadOnly; }
            set
            {
                txt_wenben.ReadOnly = value;
                // A read-only TextBox turns gray by default, so the white background is set again.
                txt_wenben.BackColor = Color.White;
            }
        }

        /// <summary>
        /// 下拉部分的大小
        /// </summary>
        public Size ZExSize
        {
            get { return _zExSize; }
            set { _zExSize = value; }
        }
        #endregion

        private IList LieBiao()
        {
            // IListSource is checked first so a DataTable gives its row list. Any other source
            // must itself be an IList, or the result is null and the control shows no rows.
            if (_dataSource is IListSource)
                return ((IListSource)_dataSource).GetList();
            return _dataSource as IList;
        }

        private static object LieZhi(object xiang, string lie)
        {
            // With no column name the row object itself is the value, so a plain list of strings
            // works with empty members.
            if (xiang == null || string.IsNullOrEmpty(lie))
                return xiang;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(xiang).Find(lie, true);
            // An unknown column name also falls back to the row object rather than failing. Find's
            // true argument makes the name match ignore case.
            return pd == null ? xiang : pd.GetValue(xiang);
        }

        private string XianShiWen(object xiang)
        {
            object o = LieZhi(xiang, _displayMember);
            return o == null ? "" : o.ToString();
        }

        private int ZhaoXiang(object zhi, string lie)
        {
            IList lb = LieBiao();
            if (zhi == null || lb == null)
                return -1;
            string s = zhi.ToString();
            for (int i = 0; i < lb.Count; i++)
            {
                object o = LieZhi(lb[i], lie);
                // Compares string forms, so the value 1 matches "1". When rows repeat, the first
                // match wins.
                if (o != null && o.ToString() == s)
                    return i;
            }
            return -1;
        }

        private void ShuaXinXiang()
        {
            lst_xiang.Items.Clear();
            IList lb = LieBiao();
            if (lb == null)
                return;
            // Rebuilds all items from the source; runs whenever the source or the display column
            // changes.
            foreach (object o in lb)
                lst_xiang.Items.Add(XianShiWen(o));
        }

        /// <summary>
        /// 新增按钮：触发 ClikeBootomButton；未取消则清空输入、选中新项并收起下拉
        /// </summary>
        private void TianJia()
        {
            string wenBen = txt_xinZeng.Text;
            WizardClickEventArgs e = new WizardClickEventArgs();
            if (ClikeBootomButton != null)
                ClikeBootomButton(wenBen, e, this);
            // On Cancel the typed text is kept and xiaLa.ShouQi is not called.
            if (e.Cancel)
            {
                txt_xinZeng.Focus();
                return;
            }
            txt_xinZeng.Text = "";
            // Searches the current rows by trimmed display text. The handler therefore has to add
            // the row to the data source for it to be selected; otherwise the selection stays as
            // it was.
            int i = ZhaoXiang(wenBen.Trim(), _displayMember);
            if (i >= 0)
                SelectedIndex = i;
            xiaLa.ShouQi();
        }

        private void btn_xinZeng_Click(object sender, EventArgs e)
        {
            TianJia();
        }

        private void txt_xinZeng_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                TianJia();
        }

        private void btn_xiala_Click(object sender, EventArgs e)
        {
            xiaLa.XianShi(this, _zExSize);
            // Focus moves to the list so arrow keys and Enter (lst_xiang_KeyDown) can pick a row
            // at once.
            lst_xiang.Focus();
        }

        private void txt_wenben_Click(object sender, EventArgs e)
        {
            // In read-only mode nothing can be typed, so a click in the text box opens the drop
            // part instead.
            if (txt_wenben.ReadOnly && !xiaLa.Visible)
                btn_xiala_Click(sender, e);
        }

        private void lst_xiang_MouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 for clicks on empty space below the items, and those
            // clicks are ignored.
            int i = lst_xiang.IndexFromPoint(e.Location);
            if (i >= 0)
            {
                SelectedIndex = i;
                xiaLa.ShouQi();
            }
        }

        private void lst_xiang_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && lst_xiang.SelectedIndex >= 0)
            {
                SelectedIndex = lst_xiang.SelectedIndex;
                xiaLa.ShouQi();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            txt_wenben.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            // xiaLa is not among this control's Controls, so it is disposed here explicitly.
            if (disposing)
                xiaLa.Dispose();
            base.Dispose(disposing);
        }
    }
}
