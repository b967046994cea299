/*
 * Builds an account detail report in the grid from a date range, one or more accounts and one or
 * more income/expense categories. The two text boxes are filled through dialogs opened by
 * double-click. The four fields keep each dialog's returned state, so reopening a dialog resumes
 * from the last choice. The query button and the saved-scheme button both end in FillDGV. FillDGV
 * reads rows ordered by account and date, inserts header, subtotal and running-total rows between
 * them, and then appends an all-accounts section from a second, month-grouped query.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace lc
{
    public partial class BB_ZHMX : gy.UCFather
    {
        /// <summary>
        /// Flag returned by the account dialog and passed back to it on the next double-click. It
        /// is reset whenever the box is empty.
        /// </summary>
        bool ckbl = false;
        /// <summary>
        /// Same round trip as ckbl, for the category dialog, together with sxlb and sxbm.
        /// </summary>
        bool ckszbl = false;
        string sxlb;
        string sxbm;

        public BB_ZHMX()
        {
            InitializeComponent();
            gy.LoadJMDataGridView.LoadJDGV(this.jm_dgv, Application.StartupPath);
        }
        private void BB_ZHMX_Load(object sender, EventArgs e)
        {

        }

        private void jmtxt_zh_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // An empty box starts the dialog fresh instead of reusing the flag from an earlier
            // selection.
            if (this.jmtxt_zh.Text.Trim() == "")
            {
                ckbl = false;
            }
            Frm_BB_ZHXZ xzzh = new Frm_BB_ZHXZ(true, this.jmtxt_zh.Text.Trim(), ckbl);
            xzzh.ShowDialog();
            // An empty name from the dialog leaves both the text and the flag as they were.
            if (xzzh.xzzhname != "")
            {
                this.jmtxt_zh.Text = xzzh.xzzhname;
                ckbl = xzzh.ckbl;
            }
            xzzh.Dispose();
        }

        private void jmtxtbox_szlb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Clearing the box also drops the category state, so the next dialog opens with no
            // prior choice.
            if (this.jmtxtbox_szlb.Text.Trim() == "")
            {
                ckszbl = false;
                sxlb = "";
                sxbm = "";
            }
            Frm_BB_SZLB szlb = new Frm_BB_SZLB(true,this.jmtxtbox_szlb.Text.Trim(), ckszbl, sxlb, sxbm);
            szlb.ShowDialog();
            if (szlb.xzszname != "")
            {
                this.jmtxtbox_szlb.Text = szlb.xzszname;
                ckszbl = szlb.ckbl;
                sxlb = szlb.sxlb;
                sxbm = szlb.sxbm;
            }
            szlb.Dispose();
        }

        private void jm_dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A non-empty account cell marks a header row: each account's own header and the final
            // all-accounts header.
            if (this.jm_dgv.Rows[e.RowIndex].Cells["zh"].Value != null)
            {
                if (this.jm_dgv.Rows[e.RowIndex].Cells["zh"].Value.ToString() != "")
                {
                    e.CellStyle.BackColor = Color.Aquamarine;
                }
            }
            if (this.jm_dgv.Rows[e.RowIndex].Cells["rq"].Value != null)
            {
                if (this.jm_dgv.Rows[e.RowIndex].Cells["rq"].Value.ToString() != "")
                {
                    string rq = this.jm_dgv.Rows[e.RowIndex].Cells["rq"].Value.ToString();
                    // Subtotal and running-total rows carry text ending in "计：" after a month
                    // prefix, so the index is above zero. Plain date rows do not contain it.
                    if (rq.IndexOf("计：") > 0)
                    {
                        e.CellStyle.BackColor = Color.LightSteelBlue;
                    }
                }
            }
        }

        private void jm_btn_cx_Click(object sender, EventArgs e)
        {
            FillDGV();
        }

        private void FillDGV()
        {
            // Both pickers are compared with their time parts, but only the date part reaches the
            // filter. Both bounds are inclusive.
            if (this.jm_dtTmPk_start.Value > this.jm_dtTmPk_stop.Value)
            {
                MessageBox.Show("开始日期不能大于结束日期!");
                return;
            }
            string strwhere = " where incomedate>=#" + jm_dtTmPk_start.Value.ToString("yyyy-MM-dd") + "# and incomedate<=#" + jm_dtTmPk_stop.Value.ToString("yyyy-MM-dd") + "#";
            if (string.IsNullOrEmpty(this.jmtxt_zh.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("账户不允许为空!");
                return;
            }
            string zhz = "";
            // Each comma-separated name becomes a quoted literal with single quotes doubled, e.g.
            // "A,B" gives 'A','B'. Spaces around commas are kept as part of the name.
            foreach (string zhm in this.jmtxt_zh.Text.Split(','))
            {
                zhz += "'" + zhm.Replace("'", "''") + "',";
            }
            zhz = zhz.TrimEnd(',');
            strwhere += " and accountname in (" + zhz + ")";

            if (string.IsNullOrEmpty(this.jmtxtbox_szlb.Text.Trim()))
            {
                System.Windows.Forms.MessageBox.Show("收支类别不允许为空!");
                return;
            }
            zhz = "";
            foreach (string zhm in this.jmtxtbox_szlb.Text.Split(','))
            {
                zhz += "'" + zhm.Replace("'", "''") + "',";
            }
            zhz = zhz.TrimEnd(',');
            // A category matches either on TypeName or on DataZDMX_1.name, so one list serves both
            // columns.
            strwhere += " and (TypeName in (" + zhz + ")";
            strwhere += " or DataZDMX_1.name in (" + zhz + "))";

            dal.income income = new dal.income();
            DataTable dt = income.Income_BWB_Fill("accountname as zh,format(incomedate,'yyyy-MM-dd') as rq,DataZDMX_1.name as zhy,TypeName  as zy,SR as lrje,ZC as lcje", strwhere + " order by accountname,incomedate");
            // The grid is cleared before the result is checked, so an empty result leaves no
            // earlier report on screen.
            this.jm_dgv.Rows.Clear();
            if (dt == null) return;
            if (dt.Rows.Count < 1) return;
            // zh1 is the account being written and rq its current month as yyyy-MM. k counts the
            // rows inserted above data row i, so data row i sits at grid index i+k. The *tyhj
            // totals are per month, and the *ljhj totals run across the whole account.
            string zh1 = "";
            string rq = "";
            int k = 0;
            decimal srtyhj = 0.00m;
            decimal zctyhj = 0.00m;
            decimal srljhj = 0.00m;
            decimal zcljhj = 0.00m;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.jm_dgv.Rows.Add();
                // Account change: the previous account's last month gets its subtotal and running
                // total first, then a header row. Both running totals are reset, so each account's
                // running totals start again from zero.
                if (zh1 != dt.Rows[i]["zh"].ToString())
                {
                    if (zh1 != "")
                    {
                        this.jm_dgv.Rows.Add(2);
                        this.jm_dgv.Rows[i + k].Cells["rq"].Value = rq + "月小计：";
                        this.jm_dgv.Rows[i + k].Cells["lrje"].Value = srtyhj.ToString("N2");
                        this.jm_dgv.Rows[i + k].Cells["lcje"].Value = zctyhj.ToString("N2");
                        srtyhj = 0.00m;
                        zctyhj = 0.00m;
                        this.jm_dgv.Rows[i + k + 1].Cells["rq"].Value = rq + "月累计：";
                        this.jm_dgv.Rows[i + k + 1].Cells["lrje"].Value = srljhj.ToString("N2");
                        this.jm_dgv.Rows[i + k + 1].Cells["lcje"].Value = zcljhj.ToString("N2");
                        srljhj = 0.00m;
                        zcljhj = 0.00m;
                        k += 2;
                        rq = "";
                    }
                    this.jm_dgv.Rows.Add();
                    this.jm_dgv.Rows[i + k].Cells["zh"].Value = dt.Rows[i]["zh"];
                    k++;
                    zh1 = dt.Rows[i]["zh"].ToString();
                }
                // Month change inside one account: only the month totals reset, so the running
                // total keeps growing. For example, 100 and 50 in one month, then 30 in the next,
                // gives subtotal 150 and running 150, then subtotal 30 and running 180.
                if (rq != Convert.ToDateTime(dt.Rows[i]["rq"]).ToString("yyyy-MM") && rq != "")
                {
                    this.jm_dgv.Rows.Add(2);
                    this.jm_dgv.Rows[i + k].Cells["rq"].Value = rq + "月小计：";
                    this.jm_dgv.Rows[i + k].Cells["lrje"].Value = srtyhj.ToString("N2");
                    this.jm_dgv.Rows[i + k].Cells["lcje"].Value = zctyhj.ToString("N2");
                    srtyhj = 0.00m;
                    zctyhj = 0.00m;
                    this.jm_dgv.Rows[i + k + 1].Cells["rq"].Value = rq + "月累计：";
                    this.jm_dgv.Rows[i + k + 1].Cells["lrje"].Value = srljhj.ToString("N2");
                    this.jm_dgv.Rows[i + k + 1].Cells["lcje"].Value = zcljhj.ToString("N2");
                    k += 2;
                    // This sets rq to the new month. The first row of each account instead sets it
                    // in the rq == "" check below, after rq was cleared.
                    rq = Convert.ToDateTime(dt.Rows[i]["rq"]).ToString("yyyy-MM");
                }
                this.jm_dgv.Rows[i + k].Cells["rq"].Value = dt.Rows[i]["rq"];
                if (rq == "")
                {
                    rq = Convert.ToDateTime(dt.Rows[i]["rq"]).ToString("yyyy-MM");
                }
                // An empty zy shows the zhy column instead.
                if (dt.Rows[i]["zy"].ToString() == "")
                {
                    this.jm_dgv.Rows[i + k].Cells["zy"].Value = dt.Rows[i]["zhy"];
                }
                else
                {
                    this.jm_dgv.Rows[i + k].Cells["zy"].Value = dt.Rows[i]["zy"];
                }
                this.jm_dgv.Rows[i + k].Cells["lrje"].Value = Convert.ToDecimal(dt.Rows[i]["lrje"]).ToString("N2");
                this.jm_dgv.Rows[i + k].Cells["lcje"].Value = Convert.ToDecimal(dt.Rows[i]["lcje"]).ToString("N2");
                srtyhj += Convert.ToDecimal(dt.Rows[i]["lrje"]);
                zctyhj += Convert.ToDecimal(dt.Rows[i]["lcje"]);
                srljhj += Convert.ToDecimal(dt.Rows[i]["lrje"]);
                zcljhj += Convert.ToDecimal(dt.Rows[i]["lcje"]);

                // Once the final data row is written, its month and account are closed with a
                // subtotal and a running total placed after it. This zeroes the running totals
                // used by the all-accounts section below.
                if (i == dt.Rows.Count - 1)
                {
                    this.jm_dgv.Rows.Add(2);
                    this.jm_dgv.Rows[i + k + 1].Cells["rq"].Value = rq + "月小计：";
                    this.jm_dgv.Rows[i + k + 1].Cells["lrje"].Value = srtyhj.ToString("N2");
                    this.jm_dgv.Rows[i + k + 1].Cells["lcje"].Value = zctyhj.ToString("N2");
                    srtyhj = 0.00m;
                    zctyhj = 0.00m;
                    this.jm_dgv.Rows[i + k + 2].Cells["rq"].Value = rq + "月累计：";
                    this.jm_dgv.Rows[i + k + 2].Cells["lrje"].Value = srljhj.ToString("N2");
                    this.jm_dgv.Rows[i + k + 2].Cells["lcje"].Value = zcljhj.ToString("N2");
                    srljhj = 0.00m;
                    zcljhj = 0.00m;
                    k += 2;
                    rq = "";
                }
            }
            // The same filter is applied without the account ordering, grouped by month, so each
            // row sums every selected account. The running totals restart from zero, because the
            // last-row block cleared them.
            DataTable dtr = income.Income_BWB_Fill("format(incomedate,'yyyy-MM') as rq,sum(SR) as lrje,sum(ZC) as lcje", strwhere + " group by format(incomedate,'yyyy-MM') order by format(incomedate,'yyyy-MM')");
            if (dtr == null) return;
            if (dtr.Rows.Count < 1) return;
            // ii is the index of the all-accounts header. Month i gets its subtotal at ii+1+2i and
            // its running total at ii+2+2i.
            int ii = this.jm_dgv.Rows.Count;
            this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[ii].Cells["zh"].Value = "全部账户";
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                this.jm_dgv.Rows.Add(2);
                this.jm_dgv.Rows[ii + 1 + i * 2].Cells["rq"].Value = dtr.Rows[i]["rq"].ToString() + "月小计：";
                this.jm_dgv.Rows[ii + 1 + i * 2].Cells["lrje"].Value = Convert.ToDecimal(dtr.Rows[i]["lrje"]).ToString("N2");
                this.jm_dgv.Rows[ii + 1 + i * 2].Cells["lcje"].Value = Convert.ToDecimal(dtr.Rows[i]["lcje"]).ToString("N2");
                srljhj += Convert.ToDecimal(dtr.Rows[i]["lrje"]);
                zcljhj += Convert.ToDecimal(dtr.Rows[i]["lcje"]);
                this.jm_dgv.Rows[ii + 2 + i * 2].Cells["rq"].Value = dtr.Rows[i]["rq"].ToString() + "月累计：";
                this.jm_dgv.Rows[ii + 2 + i * 2].Cells["lrje"].Value = srljhj.ToString("N2");
                this.jm_dgv.Rows[ii + 2 + i * 2].Cells["lcje"].Value = zcljhj.ToString("N2");
            }
        }

        private void jm_btn_dayin_Click(object sender, EventArgs e)
        {
            // Hands the filled grid and the report title to the print view, so printing shows
            // whatever the last query left.
            gy.PrintView print = new gy.PrintView();
            print.HeadSet(this.jm_dgv, "账户明细表");
        }

        private void jmbtn_sfasz_Click(object sender, EventArgs e)
        {
            QuerySchemeForm xzcxfa = new QuerySchemeForm(true);
            xzcxfa.ShowDialog();
            // An empty id means no scheme was chosen. Otherwise the saved dates, accounts and
            // categories overwrite the controls, and the query runs at once. The saved account and
            // category text must use the same comma-separated form that FillDGV splits.
            if (xzcxfa.cxid != "")
            {
                dal.BBSelectFA bbsf = new dal.BBSelectFA();
                DataTable dt = bbsf.selectdtsz("where BSFid=" + xzcxfa.cxid);
                this.jm_dtTmPk_start.Value = Convert.ToDateTime(dt.Rows[0]["BSFstartdate"].ToString());
                this.jm_dtTmPk_stop.Value = Convert.ToDateTime(dt.Rows[0]["BSFstopdate"].ToString());
                this.jmtxt_zh.Text = dt.Rows[0]["BSFaccount"].ToString();
                this.jmtxtbox_szlb.Text = dt.Rows[0]["BSFtype"].ToString();
                FillDGV();
            }
            xzcxfa.Dispose();
        }
    }
}
