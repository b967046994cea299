/*
 * Builds a balance-sheet grid and supports printing it. On load, FillDGV gets asset, debt and
 * overdraft totals from the dal classes and works out totals and net assets as decimals. It then
 * writes one row per category, with account detail rows under the cash and bank categories. Each
 * row shows its share of its section total through baifenbi. CellFormatting then colours rows by
 * matching the exact label text FillDGV wrote, so the two must change together.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace lc
{
    public partial class BB_ZCFZ : gy.UCFather
    {
        public BB_ZCFZ()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that jm_dgv already exists when the grid and the
            // application startup folder are passed to the shared loader.
            gy.LoadJMDataGridView.LoadJDGV(this.jm_dgv, System.Windows.Forms.Application.StartupPath);
        }

        private void BB_ZCFZ_Load(object sender, EventArgs e)
        {
            FillDGV();
        }
        /// <summary>
        /// Queries every total first, then fills rows in a fixed order. rowindex always points at
        /// the next unfilled row, and rows are added just before they are written.
        /// </summary>
        private void FillDGV()
        {
            dal.account ac = new dal.account();
            //现金账户余额
            string xjzhye = ac.AccountYuE("sum(YE)", "where DataZDMX.name='现金'");

            //银行账户余额
            string yhzhye = ac.AccountYuE("sum(YE)", "where (DataZDMX.name='银行卡活期' or DataZDMX.name='银行卡定期' or DataZDMX.name='活期存折' or DataZDMX.name='定期存折' or DataZDMX.name='信用卡') and Vurrentbalance1>0");

            //固定资产
            dal.assets assets = new dal.assets();
            string gdzc = assets.AssetsSum("HSH", "");

            //其他资产
            dal.income income = new dal.income();
            // Other assets are the 债权 items; debts below use the same method with the opposite
            // order of terms.
            string qtzc = income.IncomeQiuHebwb("ZC-SR", "where DataZDMX_1.name='债权'"); //资产-收入

            //资产总计 =xjzhye+yhzhye+gdzc+qt
            string zccj = (Convert.ToDecimal(xjzhye) + Convert.ToDecimal(yhzhye) + Convert.ToDecimal(gdzc) + Convert.ToDecimal(qtzc)).ToString("N2");

            //债务
            string zw = income.IncomeQiuHebwb("SR-ZC", "where DataZDMX_1.name='债务'"); //收入-支出

            //透支金额
            string txje = ac.AccountYuE("sum(YE)", "where DataZDMX.name='信用卡' and Vurrentbalance1<0"); //信用卡余额(负数为透支额)

            //负债总计=债务-透支额
            string fzzj = (Convert.ToDecimal(zw) - Convert.ToDecimal(txje)).ToString("N2");
            //净资产=资产总计-负债总计
            string jzc = (Convert.ToDecimal(zccj) - Convert.ToDecimal(fzzj)).ToString("N2");

            #region 填充

            // Clearing first means reloading does not append a second copy of the report.
            this.jm_dgv.Rows.Clear();
            int rowindex = 0;

            // These two rows are the asset header (row 0) and the cash category row (row 1);
            // detail rows are added later by xyxmx.
            this.jm_dgv.Rows.Add(2);

            //资产总计
            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "资产类";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = zccj;
            // The N2 total reads "0.00" only when it is zero, and then 0% is shown instead of
            // 100%.
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = zccj == "0.00" ? "0%" : "100%";
            rowindex++;
            //现金资产
            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "    现金账户";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = xjzhye;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(xjzhye, zccj);
            DataTable dtXjzh = ac.BBAccountFill("*", "where DataZDMX.name='现金'");
            // xyxmx adds one row per account and leaves rowindex on the last detail row, so the
            // increment after it moves past the details.
            if (dtXjzh.Rows.Count != 0) { xyxmx(dtXjzh, zccj, ref rowindex); }
            // The next Rows.Add makes the single row for the bank category.
            rowindex++;
            //银行资产
            this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "    银行账户";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = yhzhye;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(yhzhye, zccj);
            DataTable dtYhzh = ac.BBAccountFill("*", "where (DataZDMX.name='银行卡活期' or DataZDMX.name='银行卡定期' or DataZDMX.name='活期存折' or DataZDMX.name='定期存折' or DataZDMX.name='信用卡') and Vurrentbalance1>0");
            if (dtYhzh.Rows.Count != 0) { xyxmx(dtYhzh, zccj, ref rowindex); }
            // The next Rows.Add(2) makes the fixed-asset and other-asset rows together.
            rowindex++;
            //固定资产
            this.jm_dgv.Rows.Add(2);
            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "    固定资产";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = gdzc;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(gdzc, zccj);
            rowindex++;


            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "    其他资产";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = qtzc;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(qtzc, zccj);
            rowindex++;

            // Three rows: the debt header, overdraft and debt.
            this.jm_dgv.Rows.Add(3);
            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "负债类";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = fzzj;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = fzzj == "0.00" ? "0%" : "100%";
            rowindex++;

            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "    透支金额";
            // Overdrawn card balances sum to a negative number, so the sign is flipped for
            // display. For example, with zw 1,000 and txje -200, fzzj is 1,000 - (-200) = 1,200,
            // and this row shows 200.00.
            string txjer = Convert.ToDecimal(txje) < 0 ? (-Convert.ToDecimal(txje)).ToString("N2") : txje;
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = txjer;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(txjer, fzzj);

            rowindex++;

            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "    债务";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = zw;
            this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(zw, fzzj);
            rowindex++;

            this.jm_dgv.Rows.Add();
            // The net-assets row gets no percentage.
            this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "净资产";
            this.jm_dgv.Rows[rowindex].Cells["je"].Value = jzc;
            #endregion

        }
        /// <summary>
        /// 求百分比
        /// </summary>
        private string baifenbi(string xiaoji, string heji)
        {
            // Returns "0%" when either value is zero, which also avoids dividing by zero.
            // Otherwise the share is rounded to two decimals, so 250 of 1,000 gives 25.00%.
            decimal xj = Convert.ToDecimal(xiaoji);
            decimal hj = Convert.ToDecimal(heji);
            string baifenbi = "0%";
            if (xj == 0.00m || hj == 0.00m) { }
            else
            {
                baifenbi = (decimal.Round(xj / hj * 100, 2)).ToString() + "%";
            }
            return baifenbi;
        }
        /// <summary>
        /// 现金银行明细
        /// </summary>
        /// <param name="dt">查询账户表</param>
        /// <param name="heji">合计</param>
        /// <param name="rowindex">行号</param>

        private void xyxmx(DataTable dt, string heji, ref int rowindex)
        {
            // Adds all detail rows at once before writing them. The loop increments rowindex
            // before each write, so the details follow the category row at the caller's rowindex.
            this.jm_dgv.Rows.Add(dt.Rows.Count);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                rowindex += 1;
                this.jm_dgv.Rows[rowindex].Cells["zcmc"].Value = "        " + dt.Rows[i]["account.accountname"].ToString();
                // Uses DataZDMX_1.name as the currency, or DataZDMX_2.name when that is empty.
                this.jm_dgv.Rows[rowindex].Cells["bz"].Value = string.IsNullOrEmpty(dt.Rows[i]["DataZDMX_1.name"].ToString()) ? dt.Rows[i]["DataZDMX_2.name"].ToString() : dt.Rows[i]["DataZDMX_1.name"].ToString();
                this.jm_dgv.Rows[rowindex].Cells["je"].Value = Convert.ToDecimal(dt.Rows[i]["YE"].ToString()).ToString("n2");
                this.jm_dgv.Rows[rowindex].Cells["bfb"].Value = baifenbi(dt.Rows[i]["YE"].ToString(), heji);
            }
        }

        /// <summary>
        /// Rows are matched on their exact zcmc text, leading spaces included. Section headers and
        /// net assets get one colour, and the indented category rows get another.
        /// </summary>
        private void jm_dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "资产类" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "负债类" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "净资产")
            {
                e.CellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            }
            if (this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "    现金账户" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "    银行账户" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "    固定资产" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "    其他资产" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "    透支金额" || this.jm_dgv.Rows[e.RowIndex].Cells["zcmc"].Value.ToString() == "    债务")
            {
                e.CellStyle.BackColor = System.Drawing.Color.Aquamarine;
            }
        }

        /// <summary>
        /// Hands the grid and the report title to gy.PrintView for printing.
        /// </summary>
        private void jm_btn_dayin_Click(object sender, EventArgs e)
        {
            gy.PrintView pv = new gy.PrintView();
            pv.HeadSet(this.jm_dgv, "资产负债表");
        }
    }
}
