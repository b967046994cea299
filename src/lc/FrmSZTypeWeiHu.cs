/*
 * Maintains a tree of categories whose IDs encode their place: a top-level ID is one character and
 * each deeper level appends two more, so IDs have length 1, 3 or 5 and a node's parent ID is its
 * own ID minus the last two characters. Loading builds the top two levels, and the first expansion
 * of top node "1" or "2" adds the third. Add, modify and the right-click menu fill the ID and name
 * boxes and enter edit mode through CommandBtn(true). Save then updates or inserts the record and
 * patches the tree in place, and CommandBtn(false) returns to browse mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JMControls;
using System.Drawing;
using System.Data;
using dal;

namespace lc
{
    public partial class FrmSZTypeWeiHu : gy.FormFather
    {
        public FrmSZTypeWeiHu()
        {
            _isSaveData = true;
            InitializeComponent();
        }

        private void FrmSZTypeWeiHu_Load(object sender, EventArgs e)
        {            
            FillTV();
        }

        /// <summary>
        /// Rebuilds the tree from scratch: each one-character ID becomes a root, and CreateTreeView
        /// hangs its three-character children under it. The listed names are left out of the tree.
        /// An empty result leaves the tree empty.
        /// </summary>
        private void FillTV()
        {
            this.jm_tv_szlb.Nodes.Clear();            
            shouzhitype dal = new shouzhitype();
            DataTable dt = dal.selectdtsz("*", "where len(typeID)=1 and typeName not in('代支','代收','余额调整支出','盘亏支出','余额调整收入','盘盈收入')");
            if (dt.Rows.Count == 0)
            {
                return;
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = dt.Rows[i]["typeName"].ToString();
                    tn.Tag = dt.Rows[i]["typeID"].ToString();                                                            
                    CreateTreeView(tn,  dt.Rows[i]["typeID"].ToString());
                    jm_tv_szlb.Nodes.Add(tn);
                }
            }
        }

        /// <summary>
        /// Adds the direct children of id under tn by matching the ID prefix and requiring a length
        /// of exactly id.Length + 2. For id "1", this matches "101" and "102" but not "10101". Only
        /// one level is added, so deeper levels come from the BeforeExpand handler.
        /// </summary>
        private void CreateTreeView(TreeNode tn, string id)
        {
            shouzhitype dal = new shouzhitype();
            DataTable dt = dal.selectdtsz("*", "where typeID like'" + id + "%' and len(typeID)=" + (id.Length + 2) + " and typeName not in('代支','代收','余额调整支出','盘亏支出','余额调整收入','盘盈收入')");
            if (dt.Rows.Count == 0)
            {
                return;
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    TreeNode tn1 = new TreeNode();
                    tn1.Text = dt.Rows[i]["typeName"].ToString();
                    tn1.Tag = dt.Rows[i]["typeID"].ToString();                                                            
                    tn.Nodes.Add(tn1);
                }
            }
        }

        /// <summary>
        /// Shows the selected node's ID and name. It also drops any pending add or modify, because
        /// the boxes now hold the newly selected node.
        /// </summary>
        private void jm_tv_szlb_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.jm_txt_bianhao.Text = this.jm_tv_szlb.SelectedNode.Tag.ToString();
            this.jm_txt_name.Text = this.jm_tv_szlb.SelectedNode.Text;
            CommandBtn(false);            
        }

        /// <summary>
        /// True means edit mode: only Save and Cancel are enabled and the name box becomes
        /// editable. The ID box stays read-only in both modes, so IDs come only from the tree or
        /// from autoid.
        /// </summary>
        private void CommandBtn(bool bl)
        {
            if (bl == true)
            {
                this.jm_tsbtn_Add.Enabled = false;
                this.jm_tsbtn_Update.Enabled = false;
                this.jm_tsbtn_Delete.Enabled = false;
                this.jm_tsbtn_save.Enabled = true;
                this.jm_tsbtn_esc.Enabled = true;
                this.jm_txt_name.ReadOnly = false;
            }
            else
            {
                this.jm_tsbtn_Add.Enabled = true;
                this.jm_tsbtn_Update.Enabled = true;
                this.jm_tsbtn_Delete.Enabled = true;
                this.jm_tsbtn_save.Enabled = false;
                this.jm_tsbtn_esc.Enabled = false;
                this.jm_txt_name.ReadOnly = true;
            }
        }

        private void jm_tlspmi_tj_Click(object sender, EventArgs e)
        {
            Addtjzj("tj");            
        }

        private void jm_tlspmi_zj_Click(object sender, EventArgs e)
        {
            Addtjzj("zj");            
        }

        /// <summary>
        /// Prepares a new ID without writing anything. "tj" adds a sibling: under the selected
        /// node's parent prefix, at the selected node's length. Any other value adds a child one
        /// level deeper. For a selected node "103", a sibling calls autoid("1", 3) and a child
        /// calls autoid("103", 5). Save later decides between insert and update based on whether
        /// that ID already exists.
        /// </summary>
        private void Addtjzj(string tjzj)
        {
            if (this.jm_tv_szlb.SelectedNode == null)
            {
                MessageBox.Show("请选择节点！");
                return;
            }
            
            shouzhitype dal = new shouzhitype();
            if (tjzj == "tj")
            {
                // A one-character ID has no parent prefix, so a sibling of a root node cannot be
                // built.
                if (jm_tv_szlb.SelectedNode.Tag.ToString().Length == 1)
                {
                    MessageBox.Show("不可增加一级节点！");
                    return;
                }
                this.jm_txt_bianhao.Text = dal.autoid(jm_tv_szlb.SelectedNode.Tag.ToString().Substring(0, jm_tv_szlb.SelectedNode.Tag.ToString().Length - 2), jm_tv_szlb.SelectedNode.Tag.ToString().Length);
            }
            else
            {
                // Length 5 is the third level, which is the deepest the ID scheme allows.
                if (jm_tv_szlb.SelectedNode.Tag.ToString().Length == 5)
                {
                    MessageBox.Show("最大支持三级节点！");                    
                    return;
                }
                if (ynzy(jm_tv_szlb.SelectedNode.Tag.ToString()))
                {
                    MessageBox.Show("收支类别已占用不可增加子级！");
                    return;
                }
                this.jm_txt_bianhao.Text = dal.autoid(jm_tv_szlb.SelectedNode.Tag.ToString(), jm_tv_szlb.SelectedNode.Tag.ToString().Length + 2);
            }           
            CommandBtn(true);
        }

        /// <summary>
        /// Keeps the selected node's ID in the box, so Save finds an existing record and takes the
        /// update branch.
        /// </summary>
        private void jm_tsbtn_Update_Click(object sender, EventArgs e)
        {
            if (this.jm_tv_szlb.SelectedNode == null)
            {
                MessageBox.Show("请选择节点！");
            }
            else
                CommandBtn(true);
        }

        /// <summary>
        /// The checks run in order: a leaf node, not in use, not a listed default ID, then the
        /// user's confirmation. Only after all of them is the record deleted and the node removed
        /// from the tree.
        /// </summary>
        private void jm_tsbtn_Delete_Click(object sender, EventArgs e)
        {
            if (this.jm_tv_szlb.SelectedNode == null)
            {
                MessageBox.Show("请选择节点！");
                return;
            }
            if (jm_tv_szlb.SelectedNode.Nodes.Count != 0)
            {
                MessageBox.Show("非末级节点不能删除！");
                return;
            }
            if (ynzy(jm_tv_szlb.SelectedNode.Tag.ToString()))
            {
                MessageBox.Show("收支类别已占用不可删除！");
                return;
            }
            if (jm_tv_szlb.SelectedNode.Tag.ToString() == "1" || jm_tv_szlb.SelectedNode.Tag.ToString() == "2" || jm_tv_szlb.SelectedNode.Tag.ToString() == "114")
            {
                MessageBox.Show("系统默认类别不可删除！");
                return;
            }
            if (MessageBox.Show("是否删除 " + jm_tv_szlb.SelectedNode.Text + " ？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            shouzhitype dal = new shouzhitype();
            // The ID is passed already wrapped in single quotes.
            dal.deletesz("'" + this.jm_tv_szlb.SelectedNode.Tag.ToString() + "'");
            jm_tv_szlb.SelectedNode.Remove();                       
        }

        /// <summary>
        /// Returns true whenever selectsz's count for this typeID is any string other than "0". The
        /// same test blocks both deleting a node and adding children under it.
        /// </summary>
        private bool ynzy(string id)
        {
            shouzhitype dal = new shouzhitype();
            if (dal.selectsz("count(*)", "where typeID='" + id + "'") == "0")
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Clears both boxes and leaves the tree selection unchanged.
        /// </summary>
        private void jm_tsbtn_esc_Click(object sender, EventArgs e)
        {
            CommandBtn(false);
            this.jm_txt_bianhao.Text = "";
            this.jm_txt_name.Text = "";
        }

        /// <summary>
        /// First rejects an empty name, the listed names and a name already counted by SZName
        /// (single quotes are doubled for the query). It also refuses IDs "1" and "2". Then it
        /// branches on whether the ID exists.
        /// </summary>
        private void jm_tsbtn_save_Click(object sender, EventArgs e)
        {
            if (this.jm_txt_name.Text.Trim() == "")
            {
                MessageBox.Show("收支类别名称不能为空！");
                return;
            }

            if (this.jm_txt_name.Text.Trim() == "转账" || this.jm_txt_name.Text.Trim() == "存款" || this.jm_txt_name.Text.Trim() == "取款" || this.jm_txt_name.Text.Trim() == "代支" || this.jm_txt_name.Text.Trim() == "代收" || this.jm_txt_name.Text.Trim() == "支出" || this.jm_txt_name.Text.Trim() == "收入"
                || this.jm_txt_name.Text.Trim() == "余额调整支出" || this.jm_txt_name.Text.Trim() == "盘亏支出" || this.jm_txt_name.Text.Trim() == "余额调整收入"
                || this.jm_txt_name.Text.Trim() == "盘盈收入")
            {
                MessageBox.Show("收支类别名称已被系统占用，请使用其他名称！");
                return;
            }
            shouzhitype dal = new shouzhitype();
            if (dal.SZName("count(*)", "where typeName='" + this.jm_txt_name.Text.Trim().Replace("'", "''") + "'") != "0")
            {
                MessageBox.Show("收支类别名称不能重复！");
                return;
            }
            if (this.jm_txt_bianhao.Text == "1" || this.jm_txt_bianhao.Text == "2")
            {
                MessageBox.Show("系统默认类别不可修改！");
                return;
            }
            if (dal.SZName("count(*)", "where typeID='" + this.jm_txt_bianhao.Text + "'") != "0")
            {
                // Update path: the record is rewritten, and the node with that ID is renamed in
                // place without reloading the tree.
                dal.updatesz(this.jm_txt_bianhao.Text, this.jm_txt_name.Text.Trim());

                TreeNode tn1 = new TreeNode();
                GetNode(jm_tv_szlb.Nodes, this.jm_txt_bianhao.Text, ref tn1);
                tn1.Text = this.jm_txt_name.Text.Trim();
            }
            else
            {
                dal.insertsz(this.jm_txt_bianhao.Text, this.jm_txt_name.Text.Trim());

                TreeNode tn1 = new TreeNode();
                // Insert path: the parent is found by dropping the last two ID characters, so
                // "10305" attaches under "103". GetNode replaces the placeholder tn1 when it finds
                // a match.
                GetNode(jm_tv_szlb.Nodes, this.jm_txt_bianhao.Text.Substring(0, this.jm_txt_bianhao.Text.Length - 2), ref tn1);

                TreeNode tn = new TreeNode();
                tn.Text = this.jm_txt_name.Text.Trim();
                tn.Tag = this.jm_txt_bianhao.Text;
                tn1.Nodes.Add(tn);
            }
            CommandBtn(false);
        }

        /// <summary>
        /// Depth-first search that assigns every node whose Tag equals str. The last match wins,
        /// and a matching node's children are not searched. When nothing matches, thenode keeps
        /// whatever the caller passed in.
        /// </summary>
        private void GetNode(TreeNodeCollection tnode, string str, ref TreeNode thenode)
        {
            foreach (TreeNode tn in tnode)
            {
                if (tn.Tag.ToString() == str)
                {
                    thenode = tn;
                }
                else
                    GetNode(tn.Nodes, str, ref thenode);
            }
        }

        /// <summary>
        /// Only a right click selects the clicked node and opens the category menu. The menu's
        /// choices go back through rk_sztp_MenueClike.
        /// </summary>
        private void jm_tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button.ToString() == "Right")
            {
                jm_tv_szlb.SelectedNode = e.Node;
                RightKey_sztype rk = new RightKey_sztype();
                rk.MenueClike += new RightKey_sztype.ClikeEventHandel(rk_sztp_MenueClike);
                rk.Stype = ShowType.TreeView;

                Screen screen = Screen.PrimaryScreen;
                int pX = (System.Windows.Forms.Control.MousePosition.X + 5);
                int pY = (System.Windows.Forms.Control.MousePosition.Y);
                // Keeps the menu inside the primary screen's working area. For example, with a
                // menu height of 200, a mouse Y of 900 and a working height of 1040, 900 + 200
                // exceeds 1040, so pY becomes 840.
                if ((rk.Height + System.Windows.Forms.Control.MousePosition.Y) > screen.WorkingArea.Height)
                    pY = screen.WorkingArea.Height - rk.Height;
                if ((rk.Width + System.Windows.Forms.Control.MousePosition.X + 5) > screen.WorkingArea.Width)
                    pX = screen.WorkingArea.Width - rk.Width - 5;
                rk.Location = new System.Drawing.Point(pX, pY);
                rk.Show();
            }
        }

        /// <summary>
        /// Maps the menu's label names onto the same sibling and child actions as the toolbar.
        /// Other names do nothing.
        /// </summary>
        private void rk_sztp_MenueClike(string labname)
        {
            switch (labname)
            {
                case "jm_cms_tongji":
                    Addtjzj("tj");
                    break;

                case "jm_cms_ziji":
                    Addtjzj("zj");
                    break;
            }
        }

        /// <summary>
        /// Holds the sum of the top-level IDs ("1" and "2") whose third level has been loaded. It
        /// goes 0, then 1 or 2, then 3 once both are loaded.
        /// </summary>
        private int yijiazai = 0;
        private void jm_tv_szlb_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Once both roots are loaded, later expansions do no database work.
            if (yijiazai == 3) return;
            if (e.Node.Tag.ToString() == "1" || e.Node.Tag.ToString() == "2")
            {
                // With yijiazai at 1 or 2, expanding the node already counted again returns here. The
                // other node still passes and brings the sum to 3.
                if (System.Convert.ToInt32(e.Node.Tag) == yijiazai) return;
                yijiazai += System.Convert.ToInt32(e.Node.Tag);
               
                shouzhitype dal = new shouzhitype();
                DataTable dt = dal.selectdtsz("*", "where typeID like'" + e.Node.Tag.ToString() + "%' and len(typeID)=" + (e.Node.Tag.ToString().Length + 2) + " and typeName not in('代支','代收','余额调整支出','盘亏支出','余额调整收入','盘盈收入')");
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                else
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        TreeNode tn = new TreeNode();

                        // Finds the already shown second-level node for this row and loads its
                        // children under it. The placeholder tn is replaced only when a node with
                        // that ID exists.
                        GetNode(jm_tv_szlb.Nodes, dt.Rows[i]["typeID"].ToString(), ref tn);

                        CreateTreeView(tn, dt.Rows[i]["typeID"].ToString());
                    }
                }
            }
        }
    }
}
