/*
 * Builds an income and expense summary for the chosen period, accounts and categories. chaxun
 * loads sums per category, account and day from dal.income, keeps the rows inside the filters and
 * adds them up per typeID. FillDGV then writes an income heading with its category rows and an
 * expense heading with its category rows, and sets each heading's total after its rows are added.
 * The account and category pickers get back their earlier selection state from fields on the next
 * double-click. A saved query scheme can fill in the dates and names and refresh the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 收入支出汇总表：按收/支类别汇总所选期间、所选账户的收入和支出
    /// </summary>
    public partial class BB_SRZCZ : gy.UCFather
    {
        /// <summary>
        /// Flag returned by the account picker and passed back into it on the next double-click; it
        /// is reset once the account box is empty.
        /// </summary>
        bool ckbl = false;
        /// <summary>
        /// Category picker state (flag, sxlb, sxbm) kept the same way as ckbl, and cleared together
        /// when the category box is empty.
        /// </summary>
        bool ckszbl = false;
        string sxlb;
        string sxbm;

        public BB_SRZCZ()
        {
            InitializeComponent();
            gy.LoadJMDataGridView.LoadJDGV(this.jm_dgv, Application.StartupPath);
            // The report opens on the current year up to today, over all accounts and categories.
            this.jm_dtTmPk_start.Value = new DateTime(DateTime.Today.Year, 1, 1);
            this.jm_dtTmPk_stop.Value = DateTime.Today;
        }

        private void BB_SRZCZ_Load(object sender, EventArgs e)
        {
            FillDGV();
        }

        private void jmtxt_zh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // An emptied box means a fresh selection, so the old flag is not carried into the
            // dialog.
            if (this.jmtxt_zh.Text.Trim() == "")
            {
                ckbl = false;
            }
            Frm_BB_ZHXZ xzzh = new Frm_BB_ZHXZ(true, this.jmtxt_zh.Text.Trim(), ckbl);
            xzzh.ShowDialog();
            // An empty name means the dialog returned no choice, so the text and the flag keep
            // their previous values.
            if (xzzh.xzzhname != "")
            {
                this.jmtxt_zh.Text = xzzh.xzzhname;
                ckbl = xzzh.ckbl;
            }
        }

        private void jmtxtbox_szlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.jmtxtbox_szlb.Text.Trim() == "")
            {
                ckszbl = false;
                sxlb = "";
                sxbm = "";
            }
            // false: the income/expense categories only, without the business types.
            Frm_BB_SZLB szlb = new Frm_BB_SZLB(false, this.jmtxtbox_szlb.Text.Trim(), ckszbl, sxlb, sxbm);
            szlb.ShowDialog();
            if (szlb.xzszname != "")
            {
                this.jmtxtbox_szlb.Text = szlb.xzszname;
                ckszbl = szlb.ckbl;
                sxlb = szlb.sxlb;
                sxbm = szlb.sxbm;
            }
        }

        private void jm_dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only heading rows hold the bare texts 收入类/支出类. Category rows are indented with four
            // spaces, so they never match and keep the normal colour.
            object mc = this.jm_dgv.Rows[e.RowIndex].Cells["szlb"].Value;
            if (mc == null)
            {
                return;
            }
            if (mc.ToString() == "收入类" || mc.ToString() == "支出类")
            {
                e.CellStyle.BackColor = Color.LightSteelBlue;
            }
        }

        private void jm_btn_cx_Click(object sender, EventArgs e)
        {
            FillDGV();
        }

        /// <summary>
        /// 按收/支类别汇总所选期间、所选账户的收入和支出(本位币);账户或类别为空时取全部
        /// </summary>
        private void FillDGV()
        {
            // Both dates are compared by day only; an inverted range leaves the grid unchanged.
            if (this.jm_dtTmPk_start.Value.Date > this.jm_dtTmPk_stop.Value.Date)
            {
                MessageBox.Show("开始日期不能大于结束日期!");
                return;
            }
            DataTable dt = chaxun(this.jm_dtTmPk_start.Value.Date, this.jm_dtTmPk_stop.Value.Date, fenge(this.jmtxt_zh.Text), fenge(this.jmtxtbox_szlb.Text));

            // Headings are added before their rows, so each heading's index is kept and its total
            // is written after the loop.
            this.jm_dgv.Rows.Clear();
            // Income categories are coded under '2', expense categories under '1'.
            int srindex = tianchong("收入类", "");
            decimal srhj = 0.00m;
            // The summary table is scanned once per section. A typeID that starts with neither '2'
            // nor '1' appears in no section.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["typeID"].ToString().StartsWith("2"))
                {
                    // Income rows show the sr sum and expense rows the zc sum, each formatted with
                    // N2, for example 1234.5 becomes 1,234.50 under the current culture.
                    decimal je = jine(dt.Rows[i]["sr"]);
                    tianchong("    " + dt.Rows[i]["TypeName"].ToString(), je.ToString("N2"));
                    srhj += je;
                }
            }
            // The heading total is the sum of the rows just added, for example 20.50 + 100 =
            // 120.50; with no matching rows it shows 0.00.
            this.jm_dgv.Rows[srindex].Cells["je"].Value = srhj.ToString("N2");

            int zcindex = tianchong("支出类", "");
            decimal zchj = 0.00m;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (dt.Rows[i]["typeID"].ToString().StartsWith("1"))
                {
                    decimal je = jine(dt.Rows[i]["zc"]);
                    tianchong("    " + dt.Rows[i]["TypeName"].ToString(), je.ToString("N2"));
                    zchj += je;
                }
            }
            this.jm_dgv.Rows[zcindex].Cells["je"].Value = zchj.ToString("N2");
        }

        /// <summary>
        /// 读取期间内按类别汇总的收入(sr)和支出(zc),列:typeID,TypeName,sr,zc
        /// </summary>
        private DataTable chaxun(DateTime start, DateTime stop, List<string> zh, List<string> szlb)
        {
            DataTable hz = new DataTable();
            hz.Columns.Add("typeID", typeof(string));
            hz.Columns.Add("TypeName", typeof(string));
            hz.Columns.Add("sr", typeof(decimal));
            hz.Columns.Add("zc", typeof(decimal));
            // Only income and expense records count (not transfers, deposits, withdrawals or the
            // debt rows of 代收/代支). The sums come by category, account and day; the period,
            // account and category choices are applied here, so no chosen value enters the SQL.
            dal.income income = new dal.income();
            DataTable dt = income.Income_BWB_Fill("income.typeID as typeID,shouzhitype.typeName as TypeName,account.accountname as zh,incomedate as rq,sum(SR) as sr,sum(ZC) as zc", "where DataZDMX_1.name in ('收入','支出','资产支出','资产处置收入') group by income.typeID,shouzhitype.typeName,account.accountname,incomedate order by income.typeID");
            // When there is no result, an empty table with the same columns is returned, and
            // FillDGV then shows both headings with 0.00.
            if (dt == null)
            {
                return hz;
            }
            // Maps each typeID to its summary row, so rows for the same category from different
            // accounts and days add into one row.
            Dictionary<string, DataRow> lb = new Dictionary<string, DataRow>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Start and stop are already whole dates, so both ends of the period are included.
                DateTime rq = Convert.ToDateTime(dt.Rows[i]["rq"].ToString()).Date;
                if (rq < start || rq > stop)
                {
                    continue;
                }
                // An empty list means no filter. Otherwise a name must match exactly after
                // trimming.
                if (zh.Count > 0 && !zh.Contains(dt.Rows[i]["zh"].ToString()))
                {
                    continue;
                }
                if (szlb.Count > 0 && !szlb.Contains(dt.Rows[i]["TypeName"].ToString()))
                {
                    continue;
                }
                string typeID = dt.Rows[i]["typeID"].ToString();
                if (!lb.ContainsKey(typeID))
                {
                    // Rows.Add returns the new DataRow. It starts at 0.00 so the additions below
                    // need no null check.
                    lb[typeID] = hz.Rows.Add(typeID, dt.Rows[i]["TypeName"].ToString(), 0.00m, 0.00m);
                }
                // For example, two rows of 100 and 50 under typeID 2001 leave its sr at 150.
                lb[typeID]["sr"] = (decimal)lb[typeID]["sr"] + jine(dt.Rows[i]["sr"]);
                lb[typeID]["zc"] = (decimal)lb[typeID]["zc"] + jine(dt.Rows[i]["zc"]);
            }
            return hz;
        }

        /// <summary>
        /// 逗号分隔的名称
        /// </summary>
        private List<string> fenge(string txt)
        {
            List<string> list = new List<string>();
            // "A, B,,C" gives A, B and C. Empty text gives an empty list, which chaxun reads as
            // all.
            foreach (string mc in txt.Split(','))
            {
                if (mc.Trim() != "")
                {
                    list.Add(mc.Trim());
                }
            }
            return list;
        }

        /// <summary>
        /// 加一行,返回行号
        /// </summary>
        private int tianchong(string szlb, string je)
        {
            // Returns the row index so the caller can fill the cell later, as FillDGV does for
            // heading totals.
            int rowindex = this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[rowindex].Cells["szlb"].Value = szlb;
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = je;
            return rowindex;
        }

        /// <summary>
        /// 金额,空值为0
        /// </summary>
        private decimal jine(object val)
        {
            // Null and DBNull, whose ToString is empty, count as 0. Other text is parsed with the
            // current culture and throws if it is not numeric.
            string s = val == null ? "" : val.ToString();
            return s == "" ? 0.00m : Convert.ToDecimal(s);
        }

        private void jm_btn_dayin_Click(object sender, EventArgs e)
        {
            gy.PrintView print = new gy.PrintView();
            // Prints the grid as it is shown, under the report title.
            print.HeadSet(this.jm_dgv, "收入支出汇总表");
        }

        private void jmbtn_sfasz_Click(object sender, EventArgs e)
        {
            // false: the schemes saved for this report (BBname 收支表).
            QuerySchemeForm xzcxfa = new QuerySchemeForm(false);
            xzcxfa.ShowDialog();
            if (xzcxfa.cxid != "")
            {
                dal.BBSelectFA bbsf = new dal.BBSelectFA();
                // Only the first row of the scheme is used; the dates come from text converted to
                // DateTime.
                DataTable dt = bbsf.selectdtsz("where BSFid=" + xzcxfa.cxid);
                this.jm_dtTmPk_start.Value = Convert.ToDateTime(dt.Rows[0]["BSFstartdate"].ToString());
                this.jm_dtTmPk_stop.Value = Convert.ToDateTime(dt.Rows[0]["BSFstopdate"].ToString());
                // The account and category fields are the comma-separated names that fenge splits,
                // and FillDGV below reads them back from the boxes.
                this.jmtxt_zh.Text = dt.Rows[0]["BSFaccount"].ToString();
                this.jmtxtbox_szlb.Text = dt.Rows[0]["BSFtype"].ToString();
                FillDGV();
            }
        }
    }
}
