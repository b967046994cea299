/*
 * Shows a checklist of distinct account names and returns the ticked ones as one comma-separated
 * string. The constructor runs in a fixed order: it builds the controls, sets the select-all box
 * from the caller's flag, fills the grid, then ticks the names passed in. fillxzx has to run after
 * FillDGV because it only scans rows that already exist. The caller reads the public fields
 * xzzhname and ckbl after the form closes. If the user leaves through the exit button, xzzhname
 * stays "" and ckbl keeps its default of false.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 选择账户（账户明细表的账户筛选）
    /// </summary>
    public partial class Frm_BB_ZHXZ : gy.FormFather
    {
        /// <summary>
        /// Set only in jmbtn_z_Click, so it holds the select-all state at the moment a non-empty
        /// selection was confirmed.
        /// </summary>
        public bool ckbl;//判断全选框是否被勾选
        /// <summary>
        /// Ticked names joined by commas, for example "A,B". It is reset to "" in the constructor,
        /// so closing without confirming returns "".
        /// </summary>
        public string xzzhname;//选中的账户

        #region 窗口加载

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bl">布尔，明细表（列出全部账户，含已注销账户）</param>
        /// <param name="txt">字符，原来选中的账户，用逗号分开</param>
        /// <param name="check">布尔，判断是否原来是全选状态</param>
        public Frm_BB_ZHXZ(bool bl, string txt, bool check)
        {
            _isSaveData = true;
            InitializeComponent();
            xzzhname = "";
            // Setting Checked in code raises no Click event, so this does not tick any rows. Rows
            // get ticked only by fillxzx.
            this.jmckzh_all.Checked = check;//原来是否打勾
            FillDGV();
            fillxzx(txt);
        }
        #endregion

        #region 确定选择账户

        /// <summary>
        /// 确定选择账户
        /// </summary>
        private void jmbtn_z_Click(object sender, EventArgs e)
        {
            xzzhname = tiquxzx();//提取选中账户
            // An empty string means no row was ticked. The form stays open so the user can pick
            // again.
            if (xzzhname == "")
            {
                MessageBox.Show("请选择账户！");
                return;
            }
            this.ckbl = jmckzh_all.Checked;
            this.Close();
        }

        /// <summary>
        /// 退出窗口
        /// </summary>
        private void jmbtn_e_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 填充DataGridView

        /// <summary>
        /// 填充DataGridView
        /// </summary>
        private void FillDGV()
        {
            jm_dgv.Rows.Clear();
            dal.account zh = new dal.account();
            // The query returns distinct names under the alias "name", which is the column read in
            // the loop below.
            DataTable dt = zh.BBAccountFill("distinct account.accountname as name", "");
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }
            // Adds one blank row per result row in a single call. Row i then lines up with data
            // row i because Clear emptied the grid first.
            jm_dgv.Rows.Add(dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                jm_dgv.Rows[i].Cells["zhname"].Value = dt.Rows[i]["name"].ToString();//显示名称
            }
        }
        #endregion

        #region 选择

        /// <summary>
        /// 点击全选框
        /// </summary>
        private void jmckzh_all_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                // By the time Click fires, the box has already toggled, so every row copies the
                // box's new state.
                jm_dgv.Rows[i].Cells["zhdgvck"].Value = jmckzh_all.Checked;
            }
        }

        /// <summary>
        /// 提取选中的账户
        /// </summary>
        private string tiquxzx()
        {
            StringBuilder sb = new StringBuilder();
            // With EditOnEnter, the last clicked checkbox can still be in edit mode. EndEdit
            // commits it so that tick is counted.
            jm_dgv.EndEdit();
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                // A checkbox cell that was never touched holds null, which counts as unticked. A
                // ticked cell stringifies to "True".
                if (jm_dgv.Rows[i].Cells["zhdgvck"].Value != null && jm_dgv.Rows[i].Cells["zhdgvck"].Value.ToString() == true.ToString())
                {
                    sb.Append(jm_dgv.Rows[i].Cells["zhname"].Value.ToString() + ",");
                }
            }
            // Drops the trailing comma: "A,B," becomes "A,B".
            return sb.ToString().TrimEnd(',');
        }

        /// <summary>
        /// 勾选原来选中的账户
        /// </summary>
        private void fillxzx(string txt)
        {
            if (txt == "")
            {
                return;
            }
            string[] zha = txt.Split(',');
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                // Names must match the split pieces exactly, including case and spacing.
                if (Array.IndexOf(zha, jm_dgv.Rows[i].Cells["zhname"].Value.ToString()) >= 0)
                {
                    jm_dgv.Rows[i].Cells["zhdgvck"].Value = true;
                }
            }
        }
        #endregion
    }
}
