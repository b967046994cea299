using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 下拉树：文本框加下拉按钮，下拉部分是一棵 TreeView；选中节点后写入 SelectedNode、Text，收起下拉并触发 AfterSelectedNode
    /// </summary>
    public class JMTreeComboBox : UserControl
    {
        public delegate void EventHandle(TreeNode n);
        /// <summary>
        /// 用户选中节点后触发（SelectedNode、Text 已是该节点）
        /// </summary>
        public event EventHandle AfterSelectedNode;

        private TextBox txt_wenben;
        private Button btn_xiala;
        private TreeView tv_shu;
        private JMXiaLa xiaLa;
        private TreeNode _selectedNode = null;
        private bool _allowSelectParentNode = false;
        private Size _zExSize = new Size(200, 300);

        public JMTreeComboBox()
        {
            txt_wenben = new TextBox();
            btn_xiala = new Button();
            tv_shu = new TreeView();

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

            tv_shu.BorderStyle = BorderStyle.FixedSingle;
            tv_shu.HideSelection = false;
            tv_shu.NodeMouseClick += new TreeNodeMouseClickEventHandler(tv_shu_NodeMouseClick);
            tv_shu.KeyDown += new KeyEventHandler(tv_shu_KeyDown);
            xiaLa = new JMXiaLa(tv_shu);

            this.Controls.Add(txt_wenben);
            this.Controls.Add(btn_xiala);
            this.Size = new Size(121, 21);
        }

        #region 属性
        /// <summary>
        /// 树的节点
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNodeCollection Nodes
        {
            get { return tv_shu.Nodes; }
        }

        /// <summary>
        /// 最后选中的节点
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return _selectedNode; }
            set
            {
                _selectedNode = value;
                tv_shu.SelectedNode = value;
            }
        }

        /// <summary>
        /// false 时只有叶子节点可选，父节点点击只展开/收起
        /// </summary>
        public bool AllowSelectParentNode
        {
            get { return _allowSelectParentNode; }
            set { _allowSelectParentNode = value; }
        }

        /// <summary>
        /// 节点图标
        /// </summary>
        public ImageList Imagelist
        {
            get { return tv_shu.ImageList; }
            set { tv_shu.ImageList = value; }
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

        /// <summary>
        /// 显示的文字；赋值时 SelectedNode 指向同名节点（没有则为 null），不触发事件
        /// </summary>
        [Browsable(true)]
        public override string Text
        {
            get { return txt_wenben.Text; }
            set
            {
                if (txt_wenben == null)
                    return;
                txt_wenben.Text = value;
                SelectedNode = string.IsNullOrEmpty(value) ? null : ZhaoJieDian(tv_shu.Nodes, value);
            }
        }
        #endregion

        private static TreeNode ZhaoJieDian(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text)
                    return n;
                TreeNode zi = ZhaoJieDian(n.Nodes, text);
                if (zi != null)
                    return zi;
            }
            return null;
        }

        /// <summary>
        /// 选中节点：父节点（不允许选时）只展开/收起；否则赋值、收起下拉并触发 AfterSelectedNode
        /// </summary>
        private void XuanZhong(TreeNode n)
        {
            if (n == null)
                return;
            if (n.Nodes.Count > 0 && !_allowSelectParentNode)
            {
                n.Toggle();
                return;
            }
            _selectedNode = n;
            txt_wenben.Text = n.Text;
            xiaLa.ShouQi();
            if (AfterSelectedNode != null)
                AfterSelectedNode(n);
        }

        private void btn_xiala_Click(object sender, EventArgs e)
        {
            tv_shu.SelectedNode = _selectedNode;
            xiaLa.XianShi(this, _zExSize);
            tv_shu.Focus();
        }

        private void txt_wenben_Click(object sender, EventArgs e)
        {
            if (txt_wenben.ReadOnly && !xiaLa.Visible)
                btn_xiala_Click(sender, e);
        }

        private void tv_shu_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // 点在 +/- 上由 TreeView 自己展开，点在文字上才算选择
            if (e.Button == MouseButtons.Left && e.Node.Bounds.Contains(e.X, e.Y))
                XuanZhong(e.Node);
        }

        private void tv_shu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                XuanZhong(tv_shu.SelectedNode);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            txt_wenben.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                xiaLa.Dispose();
            base.Dispose(disposing);
        }
    }
}
