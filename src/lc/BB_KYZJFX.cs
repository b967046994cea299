/*
 * Fills a read-only grid with an available-funds report: cash plus positive current-account
 * balances, minus debt and credit-card overdraft, each group followed by its accounts. Amounts
 * come back from the data layer as strings and are converted to decimal for every sum, then
 * formatted with two decimals and thousands separators. Row labels double as styling keys, so
 * CellFormatting colours headings and subtotals by matching the exact label text. The print button
 * hands the grid to PrintView.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 可用资金分析表：现金账户和活期账户的资金，减去透支金额和债务，得出可用资金
    /// </summary>
    public partial class BB_KYZJFX : gy.UCFather
    {
        public BB_KYZJFX()
        {
            InitializeComponent();
            gy.LoadJMDataGridView.LoadJDGV(this.jm_dgv, System.Windows.Forms.Application.StartupPath);
        }

        private void BB_KYZJFX_Load(object sender, EventArgs e)
        {
            FillDGV();
        }

        /// <summary>
        /// 可用资金=现金账户余额+活期账户余额-(债务+透支金额)
        /// </summary>
        private void FillDGV()
        {
            dal.account ac = new dal.account();
            //现金账户余额
            string xjzhye = ac.AccountYuE("sum(YE)", "where DataZDMX.name='现金'");

            //活期账户余额
            string hqzhye = ac.AccountYuE("sum(YE)", "where (DataZDMX.name='银行卡活期' or DataZDMX.name='活期存折') and Vurrentbalance1>0");

            //资金合计
            string zjhj = (Convert.ToDecimal(xjzhye) + Convert.ToDecimal(hqzhye)).ToString("N2");

            //债务
            dal.income income = new dal.income();
            // A negative result lowers payables and so raises available funds.
            string zw = income.IncomeQiuHebwb("SR-ZC", "where DataZDMX_1.name='债务'"); //收入-支出

            //透支金额:信用卡余额(负数为透支额),显示为正数
            string txje = ac.AccountYuE("sum(YE)", "where DataZDMX.name='信用卡' and Vurrentbalance1<0");
            // Only negative card balances are summed, so the sum is zero or below; negating it
            // gives the overdraft as a positive amount.
            string txjer = (-Convert.ToDecimal(txje)).ToString("N2");

            //应付合计=债务+透支金额
            string yfhj = (Convert.ToDecimal(zw) + Convert.ToDecimal(txjer)).ToString("N2");

            //可用资金=资金合计-应付合计
            string kyzj = (Convert.ToDecimal(zjhj) - Convert.ToDecimal(yfhj)).ToString("N2");

            #region 填充

            // Clearing first makes a reload replace the rows instead of appending. Example: cash
            // 1,000 and current 500 give 1,500.00; card balances of -200 give an overdraft of
            // 200.00; with debt 300, payables are 500.00 and available funds 1,000.00.
            this.jm_dgv.Rows.Clear();
            tianchong("资金类", "", zjhj);
            tianchong("    现金账户", "", Convert.ToDecimal(xjzhye).ToString("N2"));
            // Uses the same filter string as the cash total above.
            mingxi(ac.BBAccountFill("*", "where DataZDMX.name='现金'"));
            // This filter must stay identical to the one used for hqzhye.
            tianchong("    活期账户", "", Convert.ToDecimal(hqzhye).ToString("N2"));
            mingxi(ac.BBAccountFill("*", "where (DataZDMX.name='银行卡活期' or DataZDMX.name='活期存折') and Vurrentbalance1>0"));

            // Overdraft and debt rows show only their totals, with no account detail rows.
            tianchong("应付类", "", yfhj);
            tianchong("    透支金额", "", txjer);
            tianchong("    债务", "", Convert.ToDecimal(zw).ToString("N2"));

            tianchong("可用资金", "", kyzj);
            #endregion
        }

        /// <summary>
        /// 加一行
        /// </summary>
        private void tianchong(string xmmc, string bz, string je)
        {
            // Rows.Add returns the new row's index, which is used to fill its three cells by
            // column name.
            int rowindex = this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[rowindex].Cells["xmmc"].Value = xmmc;
            this.jm_dgv.Rows[rowindex].Cells["bz"].Value = bz;
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = je;
        }

        /// <summary>
        /// 账户明细,每个账户一行
        /// </summary>
        private void mingxi(DataTable dt)
        {
            // Account rows are indented eight spaces, so they never match the labels that
            // CellFormatting colours and keep the default style.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The currency takes the DataZDMX_1 name and falls back to DataZDMX_2, as in BB_ZCFZ.
                tianchong("        " + dt.Rows[i]["account.accountname"].ToString(), string.IsNullOrEmpty(dt.Rows[i]["DataZDMX_1.name"].ToString()) ? dt.Rows[i]["DataZDMX_2.name"].ToString() : dt.Rows[i]["DataZDMX_1.name"].ToString(), Convert.ToDecimal(dt.Rows[i]["YE"].ToString()).ToString("N2"));
            }
        }

        /// <summary>
        /// Colours are chosen from the row's item-name cell, so any label change in FillDGV must be
        /// mirrored here, leading spaces included.
        /// </summary>
        private void jm_dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            object mc = this.jm_dgv.Rows[e.RowIndex].Cells["xmmc"].Value;
            // Rows whose name cell holds no value keep the default style.
            if (mc == null)
            {
                return;
            }
            if (mc.ToString() == "资金类" || mc.ToString() == "应付类" || mc.ToString() == "可用资金")
            {
                e.CellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            }
            if (mc.ToString() == "    现金账户" || mc.ToString() == "    活期账户" || mc.ToString() == "    透支金额" || mc.ToString() == "    债务")
            {
                e.CellStyle.BackColor = System.Drawing.Color.Aquamarine;
            }
        }

        private void jm_btn_dayin_Click(object sender, EventArgs e)
        {
            gy.PrintView pv = new gy.PrintView();
            // This title is printed above the table on each page.
            pv.HeadSet(this.jm_dgv, "可用资金分析表");
        }
    }
}
