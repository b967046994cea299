/*
 * Lets the user keep named query schemes for one report kind and then pick one. Saved schemes,
 * account names and income/expense categories are loaded into three grids. The name box, the two
 * date pickers, the two filter combos and the checkboxes hold the scheme being edited. Add and
 * update run the checks in jchgx, then save everything through dal.BBSelectFA. Clicking a scheme
 * reads it back and restores each control, refilling the grids before re-checking rows. The query
 * button leaves the chosen id in cxid and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace lc
{
    public partial class QuerySchemeForm : gy.FormFather
    {
        private string bbname;
        /// <summary>
        /// Public result of the form: the query button sets it to the first selected scheme's
        /// BSFid; otherwise it stays the empty string set in the constructor.
        /// </summary>
        public string cxid;

        /// <summary>
        /// bl picks the report kind: true for the detail report, false for the summary report. The
        /// summary kind loses the All entry in the category-type combo, so its category grid shows
        /// only income or only expense categories.
        /// </summary>
        public QuerySchemeForm(bool bl)
        {
            this._isSaveData = true;
            InitializeComponent();
            this.cxid ="";
            // bbname is stored as BBname with every scheme, so detail-report and summary-report
            // schemes are listed, checked for duplicate names and saved separately.
            bbname = bl ? "明细表" : "收支表";
            if (!bl)
            {
                // Removing the entry before the text is set below makes the summary kind start on
                // the income entry.
                jmcombox_szlb.Items.Remove("全部");
            }
            if (!bl)
            {
                jmcombox_szlb.Text = "收入类";
            }
            else
            {
                jmcombox_szlb.Text = "全部";
            }
            jmcombox_bmsx.Text ="全部";
        }
        private void QuerySchemeForm_Load(object sender, EventArgs e)
        {
            // The category grid is built from the combo values set in the constructor.
            Fillcxfa();
            Fillzh();
            Fillszlb();
        }
        //加载查询方案
        private void Fillcxfa()
        {
            jmdgv_falb.Rows.Clear();
            dal.BBSelectFA bbsf = new dal.BBSelectFA();
            // Only schemes whose BBname matches this form's report kind are listed.
            DataTable dt = bbsf.selectdtsz("where BBname='"+bbname+"'");
            if (dt.Rows.Count == 0)
            {
                return;
            }
            else
            {
                // Rows are added in one call and filled by index, so grid row i mirrors table row
                // i.
                jmdgv_falb.Rows.Add(dt.Rows.Count);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    jmdgv_falb.Rows[i].Cells["BSFid"].Value = dt.Rows[i]["BSFid"].ToString();
                    jmdgv_falb.Rows[i].Cells["BSFname"].Value = dt.Rows[i]["BSFname"].ToString();
                }
                // Leaving no row selected makes delete, update and query show their "please
                // select" message until the user clicks a scheme.
                foreach (DataGridViewRow dr in jmdgv_falb.Rows)
                {
                    dr.Selected = false;
                }
            }
        }
        //账户
        private void Fillzh()
        {
            jmdgv_zh.Rows.Clear();
            dal.account zh = new dal.account();
            // Distinct names, so each account appears once; these names are what a scheme stores
            // and later matches on.
            DataTable dt = zh.BBAccountFill("distinct account.accountname as name","");
            if (dt.Rows.Count == 0)
            {
                return;
            }
            else
            {
                jmdgv_zh.Rows.Add(dt.Rows.Count);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    jmdgv_zh.Rows[i].Cells["zhname"].Value = dt.Rows[i]["name"].ToString();
                }
            }
        }
        //收支类
        private void Fillszlb()
        {
            jmdgv_szlb.Rows.Clear();
            // Builds the WHERE clause from the two combos. All excludes the bare codes '1' and
            // '2', income keeps codes starting with '2', and expense keeps codes starting with
            // '1', each without its bare root. Level one then limits codes to length 3 and level
            // two to length 5. Example: income plus level one gives where typeID like'2%' and
            // typeID<>'2' and len(typeID)=3.
            string strwhere = "";
            if (jmcombox_szlb.Text == "全部")
            {
                strwhere = "where typeID<>'1' and typeID<>'2'";
            }
            else if (jmcombox_szlb.Text == "收入类")
            {
                strwhere = "where typeID like'2%' and typeID<>'2'";
            }
            else if (jmcombox_szlb.Text == "支出类")
            {
                strwhere = "where typeID like'1%' and typeID<>'1'";
            }
            if (jmcombox_bmsx.Text == "一级")
            {
                // strwhere is empty here only when the type combo text matches none of the three
                // entries.
                if (strwhere != "")
                {
                    strwhere = strwhere + " and len(typeID)=3";
                }
                else
                {
                    strwhere = "where len(typeID)=3";
                }
            }
            else if (jmcombox_bmsx.Text == "二级")
            {
                if (strwhere != "")
                {
                    strwhere = strwhere + " and len(typeID)=5";
                }
                else
                {
                    strwhere = "where len(typeID)=5";
                }
            }
            DataTable dt;
            // The detail report also lists five fixed business types from the data dictionary.
            // They are aliased to typeID and typeName so Merge appends the category rows under the
            // same columns. Neither combo filters these five rows.
            if (this.bbname == "明细表")
            {
                string strname = "'转账','存款','取款','债权','债务'";
                dal.DataZDMX zdmx = new dal.DataZDMX();
                dt = zdmx.selectdtzdmx("mxID as typeID,name as typeName", "where zdID=(Select zdID from DataZD where zdname='业务类型') and name in(" + strname + ")");

                dal.shouzhitype szlb = new dal.shouzhitype();
                DataTable dt1 = szlb.selectdtsz("typeID,typeName", strwhere);
                dt.Merge(dt1);
            }
            else
            {
                dal.shouzhitype szlb = new dal.shouzhitype();
                dt = szlb.selectdtsz("typeID,typeName", strwhere);
            }
            if (dt.Rows.Count == 0)
            {
                return;
            }
            else
            {
                jmdgv_szlb.Rows.Add(dt.Rows.Count);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    jmdgv_szlb.Rows[i].Cells["szlbid"].Value = dt.Rows[i]["typeID"].ToString();
                    jmdgv_szlb.Rows[i].Cells["szlbdgv"].Value = dt.Rows[i]["typeName"].ToString();
                }
            }
        }
        //选择
        private void jmck_all_Click(object sender, EventArgs e)
        {
            // Both select-all boxes share this handler; the sender's Name decides which grid and
            // checkbox column are set.
            if ((sender as JMControls.JMCheckBox).Name == "jmckszlb_all")
            {
                xzqx((sender as JMControls.JMCheckBox).Checked, jmdgv_szlb,"szlbdgvck");
            }
            else
            {
                xzqx((sender as JMControls.JMCheckBox).Checked, jmdgv_zh, "zhdgvck");
            }
        }
        /// <summary>
        /// Sets the checkbox cell of every current row to bl; rows created by a later refill start
        /// unchecked.
        /// </summary>
        private void xzqx(bool bl, JMControls.JMDataGridView jm_dgv,string liename)
        {
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                jm_dgv.Rows[i].Cells[liename].Value = bl;
            }
        }

        private void jmcombox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The category grid is rebuilt with unchecked rows, so the select-all box is cleared
            // to match them.
            jmckszlb_all.Checked = false;
            Fillszlb();
        }

        private void jmbtn_a_Click(object sender, EventArgs e)
        {
            // jchgx returns an empty string when every check passes, otherwise the first failing
            // message.
            string err = jchgx("新增");
            if (err != "")
            {
                MessageBox.Show(err);
                return;
            }
            dal.BBSelectFA bbsf = new dal.BBSelectFA();
            // Filters are stored as the two combo texts, as in "收入类,一级". The select-all states are
            // stored as two booleans, as in "True,False". The CellClick handler splits both values
            // on the comma in this order.
            bbsf.insertfa(jmtxt_BSFname.Text.Trim(), jmdttm_BSFstartdate.Value.ToString("yyyy-MM-dd"), jmdttm_BSFstopdate.Value.ToString("yyyy-MM-dd"), tiquxzx(), tiquxzxzh(), jmcombox_szlb.Text + "," + jmcombox_bmsx.Text, jmckszlb_all.Checked + "," + jmckzh_all.Checked, bbname);
            jmdgv_falb.Rows.Add();

            // The id is looked up by name and report kind, which jchgx found unused just before
            // the insert.
            jmdgv_falb.Rows[jmdgv_falb.Rows.Count - 1].Cells["BSFid"].Value = bbsf.selectsz("BSFid","where BSFname='" + jmtxt_BSFname.Text.Trim().Replace("'", "''") + "' and BBname='"+bbname+"'");
            jmdgv_falb.Rows[jmdgv_falb.Rows.Count - 1].Cells["BSFname"].Value = jmtxt_BSFname.Text.Trim();
        }


        private void jmbtn_d_Click(object sender, EventArgs e)
        {
            if (jmdgv_falb.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择所要删除的数据！");
                return;
            }
            if (MessageBox.Show("是否需要删除？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            string strui = "";
            // Counting down keeps index i valid as each removal shrinks SelectedRows. The ids are
            // gathered into one comma list, and its last comma is trimmed before the single delete
            // call.
            for (int i = jmdgv_falb.SelectedRows.Count - 1; i >= 0; i--)
            {
                strui = strui + jmdgv_falb.SelectedRows[i].Cells["BSFid"].Value.ToString() + ",";
                jmdgv_falb.Rows.RemoveAt(jmdgv_falb.SelectedRows[i].Index);
            }
            dal.BBSelectFA bbsf = new dal.BBSelectFA();
            bbsf.deletesz(strui.TrimEnd(','));
        }

        private void jmbtn_m_Click(object sender, EventArgs e)
        {
            if (jmdgv_falb.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择所要更新的数据！");
                return;
            }
            // Validation comes after the selection check because jchgx's update branch reads the
            // first selected row's id.
            string err = jchgx("修改");
            if (err != "")
            {
                MessageBox.Show(err);
                return;
            }
            dal.BBSelectFA bbsf = new dal.BBSelectFA();
            // Only the first selected row is updated, by its BSFid; the grid shows the new name
            // without reloading.
            bbsf.updatefa(jmtxt_BSFname.Text.Trim(), jmdttm_BSFstartdate.Value.ToString("yyyy-MM-dd"), jmdttm_BSFstopdate.Value.ToString("yyyy-MM-dd"), tiquxzx(), tiquxzxzh(), jmcombox_szlb.Text + "," + jmcombox_bmsx.Text, jmckszlb_all.Checked + "," + jmckzh_all.Checked, jmdgv_falb.SelectedRows[0].Cells["BSFid"].Value.ToString());

            jmdgv_falb.SelectedRows[0].Cells["BSFname"].Value = jmtxt_BSFname.Text.Trim();
        }

        private void jmbtn_q_Click(object sender, EventArgs e)
        {
            if (jmdgv_falb.SelectedRows.Count==0)
            {
                MessageBox.Show("请选择查询方案名称！");
                return;
            }
            this.cxid = jmdgv_falb.SelectedRows[0].Cells["BSFid"].Value.ToString();            
            this.Close();
        }

        private void jmbtn_e_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //检查重复性
        private string jchgx(string txt)
        {
            // Returns the first failing rule as a message, or an empty string. The rules are: a
            // non-blank name, a name unused for this report kind, a start date not after the stop
            // date, and at least one checked category and one checked account. For update, the
            // BSFid<> clause keeps the scheme from counting against itself. Name errors return
            // before the later checks run.
            string err = "";
            dal.BBSelectFA bbsf = new dal.BBSelectFA();
            if (jmtxt_BSFname.Text.Trim() == "")
            {
                err = "方案名称不能为空！";
            }
            else if (txt == "新增")
            {
                if (bbsf.selectsz("count(*)", "where BSFname='"+jmtxt_BSFname.Text.Trim().Replace("'", "''")+"' and BBname='"+bbname+"'") != "0")
                {
                    err = "方案名称重复！";
                }
            }
            else if (txt == "修改")
            {
                if (bbsf.selectsz("count(*)", "where BSFname='" + jmtxt_BSFname.Text.Trim().Replace("'", "''") + "' and BBname='"+bbname+"' and BSFid<>" + jmdgv_falb.SelectedRows[0].Cells["BSFid"].Value.ToString()) != "0")
                {
                    err = "方案名称重复！";
                }
            }
            if (err != "")
            {
                return err;
            }
            if (jmdttm_BSFstartdate.Value > jmdttm_BSFstopdate.Value)
            {
                err = "开始日期不能大于结束日期！";
            }
            else if (tiquxzx() == "")
            {
                err = "请选择收/支类别！";
            }
            else if (tiquxzxzh() == "")
            {
                err = "请选择账户！";
            }
            return err;
        }
        /// <summary>
        /// Joins the names of checked category rows with commas. Under the level-one filter,
        /// tiquerji expands each checked parent into itself plus its level-two children, so the
        /// stored list also holds the child names.
        /// </summary>
        private string tiquxzx()
        {
            System.Text.StringBuilder str = new StringBuilder();
            for (int i = 0; i < jmdgv_szlb.Rows.Count; i++)
            {
                // Checkbox cells the user never touched hold null rather than false, hence the
                // null test before comparing with "True".
                if (jmdgv_szlb.Rows[i].Cells["szlbdgvck"].Value != null)
                {
                    if (jmdgv_szlb.Rows[i].Cells["szlbdgvck"].Value.ToString()=="True")
                    {
                        if (jmcombox_bmsx.Text=="一级")
                        {
                            str.Append(tiquerji(jmdgv_szlb.Rows[i].Cells["szlbdgv"].Value.ToString(), jmdgv_szlb.Rows[i].Cells["szlbid"].Value.ToString()) + ",");
                        }
                        else
                        {
                            str.Append(jmdgv_szlb.Rows[i].Cells["szlbdgv"].Value.ToString() + ",");
                        }
                    }
                }
            }
            return str.ToString().TrimEnd(',');
        }

        /// <summary>
        /// The five business-type names come back unchanged. Any other name gets the name of each
        /// five-character code starting with id appended. Example: id '201' with rows '20101' and
        /// '20102' gives "parent,first child,second child".
        /// </summary>
        private string tiquerji(string txt,string id)
        {
            if (txt=="转账"||txt=="存款"||txt=="取款"||txt=="债权"||txt=="债务")
            {
                return txt;
            }
            else
            {
                dal.shouzhitype szlb = new dal.shouzhitype();
                DataTable dt = szlb.selectdtsz("*", "where typeID like'"+id+"%' and len(typeID)=5");
               for(int i=0;i<dt.Rows.Count;i++)
                {
                    txt =txt+","+ dt.Rows[i]["typeName"].ToString();
                }
                return txt;
            }
        }
        /// <summary>
        /// Same pattern for accounts: the checked rows' names joined by commas, or an empty string
        /// when none are checked.
        /// </summary>
        private string tiquxzxzh()
        {
            System.Text.StringBuilder str = new StringBuilder();
            for (int i = 0; i < jmdgv_zh.Rows.Count; i++)
            {
                if (jmdgv_zh.Rows[i].Cells["zhdgvck"].Value != null)
                {
                    if (jmdgv_zh.Rows[i].Cells["zhdgvck"].Value.ToString() == "True")
                    {
                        str.Append(jmdgv_zh.Rows[i].Cells["zhname"].Value.ToString() + ",");
                    }
                }
            }
            return str.ToString().TrimEnd(',');
        }

        private void jmdgv_falb_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            dal.BBSelectFA bbsf = new dal.BBSelectFA();
            // The clicked row, not SelectedRows: Mono raises CellClick on mouse down, before the row is selected.
            DataTable dt = bbsf.selectdtsz("where BSFid=" + jmdgv_falb.Rows[e.RowIndex].Cells["BSFid"].Value.ToString());
            jmtxt_BSFname.Text = dt.Rows[0]["BSFname"].ToString();
            jmdttm_BSFstartdate.Value = Convert.ToDateTime(dt.Rows[0]["BSFstartdate"].ToString());
            jmdttm_BSFstopdate.Value = Convert.ToDateTime(dt.Rows[0]["BSFstopdate"].ToString());

            // Index 0 is the category select-all state and index 1 the account one, as written by
            // add and update.
            string[] ckszlb = dt.Rows[0]["BSASFettle"].ToString().Split(',');
            jmckszlb_all.Checked = Convert.ToBoolean(ckszlb[0]);
            jmckzh_all.Checked = Convert.ToBoolean(ckszlb[1]);
            string[] bszsx = dt.Rows[0]["BSBMSX"].ToString().Split(',');
            // The combos are set before Fillszlb so the category grid is rebuilt with the scheme's
            // saved filters.
            jmcombox_szlb.Text = bszsx[0];
            jmcombox_bmsx.Text = bszsx[1];
            // Both grids are refilled first to drop earlier checks, because fillxzx only ever sets
            // cells to true.
            Fillzh();
            Fillszlb();
            fillxzx(dt.Rows[0]["BSFtype"].ToString(), jmdgv_szlb, "szlbdgvck", "szlbdgv");
            fillxzx(dt.Rows[0]["BSFaccount"].ToString(), jmdgv_zh, "zhdgvck", "zhname");
        }
        /// <summary>
        /// Sets the checkbox of each row whose name equals any comma-separated entry of txt,
        /// leaving other rows as they are. Saved names with no matching row under the current
        /// filters are passed over.
        /// </summary>
        private void fillxzx(string txt, JMControls.JMDataGridView jm_dgv, string cklie, string namelie)
        {
            // An empty list means nothing to check, so the loop is skipped.
            if (txt == "")
            {
                return;
            }
            string[] szlb = txt.Split(',');
            for (int i = 0; i < jm_dgv.Rows.Count; i++)
            {
                for (int j = 0; j < szlb.Length; j++)
                {
                    if (jm_dgv.Rows[i].Cells[namelie].Value.ToString() == szlb[j])
                    {
                        jm_dgv.Rows[i].Cells[cklie].Value = true;
                    }
                }
            }

        }
    }
}
