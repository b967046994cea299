/*
 * Builds a summary grid in four fixed sections, 账户, 业务记录, 债权债务 and 资产, each a heading row followed
 * by indented item rows. FillDGV queries the account, income and assets data layers in that order
 * and adds every row through tianchong. tianchong returns the new row index, so a heading can go
 * in before its items and have its totals written into it after the item loop has summed them. The
 * 债权债务 section reuses the 债权 and 债务 counts picked up while the 业务记录 rows are read, so those two
 * sections must keep their order.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 综合信息统计：账户、业务记录、债权债务和资产的数量与金额
    /// </summary>
    public partial class BB_ZHXXTJ : gy.UCFather
    {
        public BB_ZHXXTJ()
        {
            InitializeComponent();
            gy.LoadJMDataGridView.LoadJDGV(this.jm_dgv, System.Windows.Forms.Application.StartupPath);
        }

        private void BB_ZHXXTJ_Load(object sender, EventArgs e)
        {
            FillDGV();
        }

        /// <summary>
        /// 账户(按账户类别)、业务记录(按业务类型)、债权债务、资产的数量与金额
        /// </summary>
        private void FillDGV()
        {
            // Clearing first stops a reload from appending a second copy of all four sections.
            this.jm_dgv.Rows.Clear();

            #region 账户

            dal.account ac = new dal.account();
            DataTable dtzh = ac.BBAccountFill("DataZDMX.name as lx,count(*) as sl,sum(YE) as ye", "group by DataZDMX.name");
            // The heading row goes in with blank cells so that it sits above its items; its 数量 and
            // 余额 are filled in after the loop.
            int zhindex = tianchong("账户", "", "", "", "");
            int zhsl = 0;
            decimal zhye = 0.00m;
            for (int i = 0; i < dtzh.Rows.Count; i++)
            {
                // Each account category becomes one indented row with its count and its summed YE
                // in the 余额 column; the 流入 and 流出 columns stay blank for accounts.
                tianchong("    " + dtzh.Rows[i]["lx"].ToString(), dtzh.Rows[i]["sl"].ToString(), "", "", jine(dtzh.Rows[i]["ye"]).ToString("N2"));
                zhsl += Convert.ToInt32(dtzh.Rows[i]["sl"]);
                zhye += jine(dtzh.Rows[i]["ye"]);
            }
            // For example, categories 现金 with 2 accounts totalling 150 and 银行卡 with 1 account of
            // 200 leave the heading at 数量 3 and 余额 350.00.
            this.jm_dgv.Rows[zhindex].Cells["sl"].Value = zhsl.ToString();
            this.jm_dgv.Rows[zhindex].Cells["je"].Value = zhye.ToString("N2");
            #endregion

            #region 业务记录

            dal.income income = new dal.income();
            // Groups business records by type, with SR summed as inflow and ZC summed as outflow.
            DataTable dtyw = income.Income_BWB_Fill("DataZDMX_1.name as ywlx,count(*) as sl,sum(SR) as lrje,sum(ZC) as lcje", "group by DataZDMX_1.name");
            int ywindex = tianchong("业务记录", "", "", "", "");
            int ywsl = 0;
            decimal lrje = 0.00m;
            decimal lcje = 0.00m;
            // The counts stay "0" when no 债权 or 债务 type appears, so the 债权债务 rows still convert to
            // numbers.
            string zqsl = "0";
            string zwsl = "0";
            // A null table skips the items and leaves the heading at 0 and 0.00.
            if (dtyw != null)
            {
                for (int i = 0; i < dtyw.Rows.Count; i++)
                {
                    string ywlx = dtyw.Rows[i]["ywlx"].ToString();
                    tianchong("    " + ywlx, dtyw.Rows[i]["sl"].ToString(), jine(dtyw.Rows[i]["lrje"]).ToString("N2"), jine(dtyw.Rows[i]["lcje"]).ToString("N2"), "");
                    ywsl += Convert.ToInt32(dtyw.Rows[i]["sl"]);
                    lrje += jine(dtyw.Rows[i]["lrje"]);
                    lcje += jine(dtyw.Rows[i]["lcje"]);
                    // These are exact matches on the type names, and only these two types feed the
                    // 债权债务 section.
                    if (ywlx == "债权")
                    {
                        zqsl = dtyw.Rows[i]["sl"].ToString();
                    }
                    else if (ywlx == "债务")
                    {
                        zwsl = dtyw.Rows[i]["sl"].ToString();
                    }
                }
            }
            this.jm_dgv.Rows[ywindex].Cells["sl"].Value = ywsl.ToString();
            this.jm_dgv.Rows[ywindex].Cells["lrje"].Value = lrje.ToString("N2");
            this.jm_dgv.Rows[ywindex].Cells["lcje"].Value = lcje.ToString("N2");
            #endregion

            #region 债权债务

            //债权余额=支出-收入,债务余额=收入-支出,与资产负债表相同
            string zq = income.IncomeQiuHebwb("ZC-SR", "where DataZDMX_1.name='债权'");
            string zw = income.IncomeQiuHebwb("SR-ZC", "where DataZDMX_1.name='债务'");
            // The section count is the sum of the two counts captured above; for example, 3 债权
            // records and 2 债务 records give 5.
            tianchong("债权债务", (Convert.ToInt32(zqsl) + Convert.ToInt32(zwsl)).ToString(), "", "", "");
            tianchong("    债权余额", zqsl, "", "", Convert.ToDecimal(zq).ToString("N2"));
            tianchong("    债务余额", zwsl, "", "", Convert.ToDecimal(zw).ToString("N2"));
            #endregion

            #region 资产

            dal.assets assets = new dal.assets();
            DataTable dtzc = assets.AssetsFill("count(*) as sl", "");
            // Falls back to "0" when the query returns no table or no rows.
            string zcsl = (dtzc != null && dtzc.Rows.Count > 0) ? dtzc.Rows[0]["sl"].ToString() : "0";
            // The 资产 amount is the total of the HSH column from AssetsSum, passed through
            // Convert.ToDecimal, so it must come back as numeric text.
            string gdzc = assets.AssetsSum("HSH", "");
            tianchong("资产", zcsl, "", "", Convert.ToDecimal(gdzc).ToString("N2"));
            #endregion
        }

        /// <summary>
        /// 加一行,返回行号
        /// </summary>
        private int tianchong(string xmmc, string sl, string lr, string lc, string je)
        {
            // Every column is overwritten on each call, so callers pass "" for cells that should
            // stay empty; the returned index lets FillDGV write totals into a heading later.
            int rowindex = this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[rowindex].Cells["xmmc"].Value = xmmc;
            this.jm_dgv.Rows[rowindex].Cells["sl"].Value = sl;
            this.jm_dgv.Rows[rowindex].Cells["lrje"].Value = lr;
            this.jm_dgv.Rows[rowindex].Cells["lcje"].Value = lc;
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = je;
            return rowindex;
        }

        /// <summary>
        /// 金额,空值为0
        /// </summary>
        private decimal jine(object val)
        {
            // DBNull and null both become 0, which covers sum() over an empty group; text that is
            // not a number makes Convert.ToDecimal throw.
            string s = val == null ? "" : val.ToString();
            return s == "" ? 0.00m : Convert.ToDecimal(s);
        }

        private void jm_dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Empty names are skipped as well, so only rows with an unindented label, the four
            // section headings, get the LightSteelBlue background.
            object mc = this.jm_dgv.Rows[e.RowIndex].Cells["xmmc"].Value;
            // Section rows carry no indent; their items carry four spaces.
            if (mc != null && mc.ToString() != "" && !mc.ToString().StartsWith(" "))
            {
                e.CellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            }
        }

        private void jm_btn_dayin_Click(object sender, EventArgs e)
        {
            gy.PrintView pv = new gy.PrintView();
            pv.HeadSet(this.jm_dgv, "综合信息统计");
        }
    }
}
