/*
 * Shows a dialog where the user ticks income/expense categories in a grid and returns the ticked
 * names as one comma-separated string. In business-type mode, five business-type rows come first
 * in the grid. The constructor restores the earlier filter texts and ticks, then FillDGV builds
 * the rows and fillxzx ticks them, in that order. Changing either filter combo rebuilds the grid
 * and clears the select-all box. On confirm, tiquxzx collects the ticked rows, expanding
 * first-level rows into their children through tiquerji, and the results are left in public fields
 * for the caller to read after Close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 选择收/支类别
    /// </summary>
    public partial class Frm_BB_SZLB : gy.FormFather
    {
        /// <summary>
        /// Set only on confirm, to the select-all box state, in the same form the constructor's
        /// check parameter takes.
        /// </summary>
        public bool ckbl;//判断收支关系线是否被点击
        /// <summary>
        /// Reset to "" in the constructor and filled only on a successful confirm, so it stays ""
        /// when the dialog is closed with the exit button.
        /// </summary>
        public string xzszname;//选中的收/支项目
        /// <summary>
        /// sxlb and sxbm hold the two filter texts at confirm, in the form the constructor's lb and
        /// bm parameters accept.
        /// </summary>
        public string sxlb;
        public string sxbm;
        private bool szmxbl;//判断是显示收/支明细表还是显示业务类型

        #region 窗口加载

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bl">布尔，如果为true则是业务类型表，如果为false则是收支类表</param>
        /// <param name="txt">字符，要显示的收支或者业务类型集合，用逗号分开</param>
        /// <param name="check">布尔，判断是否原来是全选状态</param>
        /// <param name="lb">字符，收支或者业务世纪类别原来的显示</param>
        /// <param name="bm">字符，编码筛选原来的值</param>
        public Frm_BB_SZLB(bool bl, string txt, bool check, string lb, string bm)
        {
            _isSaveData = true;
            InitializeComponent();
            xzszname = "";
            this.szmxbl = bl;//判断是不是显示业务类型
            this.jmckzh_all.Checked = check;//原来是否打勾
            jmcombox_szlb.Text = lb;//收支类别原来的值
            jmcombox_bmsx.Text = bm;//编码筛选原来的值
            // Without "全部", the category filter in category mode can only be income or expense.
            if (!bl)
            {
                jmcombox_szlb.Items.Remove("全部");//如果是收支类表，就不显示全部这个选项
            }
            // If either saved value is empty, both are reset; e.g. lb "支出类" with bm "" becomes
            // "收入类"/"全部" in category mode.
            if (string.IsNullOrEmpty(lb) || string.IsNullOrEmpty(bm))//如果收支类别和编码筛选为空就给默认值
            {
                if (!bl)
                {
                    jmcombox_szlb.Text = "收入类";
                }
                else
                {
                    jmcombox_szlb.Text = "全部";
                }
                jmcombox_bmsx.Text = "全部";
            }
            // fillxzx ticks existing rows by name, so the grid must be filled first.
            FillDGV();
            fillxzx(txt);
        }

        private void Frm_BB_SZLB_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region 确定选择收/支项目

        /// <summary>
        /// 确定选择收支项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jmbtn_z_Click(object sender, EventArgs e)
        {
            // tiquxzx returns "" when no row is ticked, and the dialog then stays open.
            xzszname = tiquxzx();//提取选中收/支
            if (xzszname == "")
            {
                MessageBox.Show("请选择收/支类别！");
                return;
            }
            this.ckbl = jmckzh_all.Checked;
            this.sxlb = jmcombox_szlb.Text;//下次打开记住选中的值
            this.sxbm = jmcombox_bmsx.Text;//下次打开记住选中的值
            this.Close();
        }

        /// <summary>
        /// 退出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
            // typeID codes starting with 2 are income and codes starting with 1 are expense, while
            // the bare roots "1" and "2" are left out. Length 3 is the first level and length 5
            // the second. E.g. 支出类 with 二级 gives "where typeID like'1%' and typeID<>'1' and
            // len(typeID)=5".
            string tj = "";//生成DataTable的条件
            if (jmcombox_szlb.Text == "全部")//筛选条件
            {
                tj = "where typeID<>'1' and typeID<>'2'";//如果选择了全部类别，就不选择1和2
            }
            if (jmcombox_szlb.Text == "收入类")//筛选条件
            {
                tj = "where typeID like'2%' and typeID<>'2'";
            }
            else if (jmcombox_szlb.Text == "支出类")
            {
                tj = "where typeID like'1%' and typeID<>'1'";
            }
            if (jmcombox_bmsx.Text == "一级")//筛选条件
            {
                if (tj == "")
                {
                    tj = "where len(typeID)=3";
                }
                else
                {
                    tj += " and len(typeID)=3";
                }
            }
            else if (jmcombox_bmsx.Text == "二级")
            {
                if (tj == "")
                {
                    tj = "where len(typeID)=5";
                }
                else
                {
                    tj += " and len(typeID)=5";
                }
            }
            DataTable dt;//存放数据的DataTable，用来显示在DataGridView中
            if (this.szmxbl)//如果为true显示业务类型表
            {
                string txt = "'转账','存款','取款','债权','债务'";//这几个东西显示在第一列
                dal.DataZDMX zdmx = new dal.DataZDMX();
                // mxID and name are aliased to typeID and typeName, so Merge lines the rows up
                // with the category table's columns and appends them after the five business-type
                // rows.
                dt = zdmx.selectdtzdmx("mxID as typeID,name as typeName", "where zdID=(Select zdID from DataZD where zdname='业务类型') and name in(" + txt + ")");//转账，存款，取款，债权，债务放在前面几行
                dal.shouzhitype sz = new dal.shouzhitype();
                DataTable dt2 = sz.selectdtsz("typeID,typeName", tj);
                dt.Merge(dt2);

            }
            else//如果为false显示收支类别表
            {
                dal.shouzhitype sz = new dal.shouzhitype();
                dt = sz.selectdtsz("typeID,typeName", tj);
            }
            // An empty result leaves the grid cleared by the first step.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            else//从要显示的Datatable转换为DataGridView
            {
                // Blank rows are added in one call, then filled by index, so grid row i matches
                // table row i.
                jm_dgv.Rows.Add(dt.Rows.Count);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    jm_dgv.Rows[i].Cells["szid"].Value = dt.Rows[i]["typeID"].ToString();//显示ID
                    jm_dgv.Rows[i].Cells["szlb"].Value = dt.Rows[i]["typeName"].ToString();//显示名称

                }
            }

        }
        #endregion

        #region 

        /// <summary>
        /// 选择类别后刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jmcombox_szlb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The rebuilt rows start unticked, so the select-all box is cleared to match them.
            jmckzh_all.Checked = false;//不打勾
            FillDGV();
        }

        /// <summary>
        /// 点击全选框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jmckzh_all_Click(object sender, EventArgs e)
        {
            if (jmckzh_all.Checked)
            {
                xzqx(true);

            }
            else
            {
                xzqx(false);

            }
        }

        /// <summary>
        /// 选择全部
        /// </summary>
        /// <param name="bl"></param>
        private void xzqx(bool bl)
        {
            // Sets the check cell of every row, ticking or unticking the whole grid.
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                jm_dgv.Rows[i].Cells["zhdgvck"].Value = bl;
            }
        }
       
        /// <summary>
        /// 提取选中的项目
        /// </summary>
        /// <returns></returns>
        private string tiquxzx()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                // A check cell that was never touched holds null and counts as unticked. A ticked
                // cell holds true, whose text equals true.ToString().
                if (jm_dgv.Rows[i].Cells["zhdgvck"].Value != null)
                {
                    if (jm_dgv.Rows[i].Cells["zhdgvck"].Value.ToString() == true.ToString())
                    {
                        // Under the 一级 filter, each ticked row is expanded with its second-level
                        // children. E.g. row "101" A with children "10101" B and "10102" C appends
                        // "A,B,C,".
                        if (jmcombox_bmsx.Text == "一级")
                        {
                            sb.Append(tiquerji(jm_dgv.Rows[i].Cells["szlb"].Value.ToString(), jm_dgv.Rows[i].Cells["szid"].Value.ToString()) + ",");
                        }
                        else
                        {
                            sb.Append(jm_dgv.Rows[i].Cells["szlb"].Value.ToString() + ",");
                        }

                    }
                }
            }
            // Drops the trailing comma, so no ticks gives "".
            return sb.ToString().TrimEnd(',');
        }

        /// <summary>
        /// Ticks each row whose name exactly equals one of the comma-separated names. Names not in
        /// the grid are ignored, and a name with a space after its comma will not match.
        /// </summary>
        private void fillxzx(string txt)
        {
            if (txt == "")
            {
                return;
            }
            else
            {
                string[] sza = txt.Split(',');
                for (int i = 0; i < jm_dgv.Rows.Count; i++)
                {
                    for (int j = 0; j < sza.Length; j++)
                    {
                        if (jm_dgv.Rows[i].Cells["szlb"].Value.ToString() == sza[j])
                        {
                            jm_dgv.Rows[i].Cells["zhdgvck"].Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 提取二级类别
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private string tiquerji(string txt, string id)
        {
            // These five business-type names have no child categories and are returned unchanged.
            if (txt == "转账" || txt == "存款" || txt == "取款" || txt == "债权" || txt == "债务")
            {
                return txt;
            }
            else
            {
                dal.shouzhitype sz = new dal.shouzhitype();
                // Doubling quotes keeps the id inside the SQL string literal. The LIKE prefix plus
                // the length of 5 selects that code's second-level children.
                DataTable dt = sz.selectdtsz("*", "where typeID like'" + id.Replace("'", "''") + "%' and len(typeID)=5");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    txt = txt + "," + dt.Rows[i]["typeName"].ToString();
                }
                return txt;
            }
        }
        #endregion

    }
}
