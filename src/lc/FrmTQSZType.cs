/*
 * Shows a tree built by shouzhitype.SZtype and rebuilds it when the radio buttons change.
 * Double-clicking a leaf raises MenueClike with the stored grid, its cell arguments, the leaf's
 * Tag and its Text, then closes the form.
 */
using System;
using System.Windows.Forms;
using JMControls;
using dal;

namespace lc
{
    public partial class FrmTQSZType : gy.FormFather
    {
        private shouzhitype zctype;
        JMDataGridView JMdgv;
        DataGridViewCellEventArgs dgvE;
        // 声明一个事件（.NET 规范）
        public event ClikeEventHandel MenueClike;

        // 声明一个委托了解事件所以关联的方法原型
        public delegate void ClikeEventHandel(JMDataGridView _dgv, DataGridViewCellEventArgs _e, string _val1, string _val2, string _val3);
        public FrmTQSZType()
        {
            InitializeComponent();
            this._isSaveData = true;
        }
        /// <summary>
        /// The grid and cell arguments are only stored here and are passed back unchanged through
        /// MenueClike.
        /// </summary>
        public FrmTQSZType(JMDataGridView _dgv, DataGridViewCellEventArgs _e)
        {
            InitializeComponent();
            JMdgv = _dgv;
            dgvE = _e;
            this._isSaveData = true;
        }
        /// <summary>
        /// Clearing first leaves a single root, which Nodes[0] then expands.
        /// </summary>
        private void shouzhi(string zhi)
        {
            jm_tv_ShouZhi.Nodes.Clear();
            zctype = new shouzhitype();
            jm_tv_ShouZhi.Nodes.Add(zctype.SZtype(zhi));
            jm_tv_ShouZhi.Nodes[0].Expand();
        }

        private void FrmTQSZType_Load(object sender, EventArgs e)
        {
            // Uses the same argument as when jm_rb_shouru is checked, its designer default, so the
            // first tree matches the radio buttons.
            shouzhi("2%'");
        }

        private void jm_rb_shouru_CheckedChanged(object sender, EventArgs e)
        {
            // Only this button's CheckedChanged is handled, so the else branch covers the other
            // choice.
            if (jm_rb_shouru.Checked)
            {
                shouzhi("2%'");
            }
            else {
                shouzhi("1%'");
            }
        }

        private void jm_tv_ShouZhi_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Branch nodes are ignored; only leaves are passed on.
            if (e.Node.Nodes.Count > 0)
            {
                return;
            }
            else {
                // With no subscriber, nothing is raised and the form stays open.
                if (MenueClike != null)
                {
                    MenueClike(JMdgv, dgvE, e.Node.Tag.ToString(), e.Node.Text, "");
                    this.Close();
                }
            }
        }
    }
}
