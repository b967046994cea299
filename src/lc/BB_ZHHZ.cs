/*
 * Fills a grid with one row per account, grouped by account category, with a subtotal row after
 * each category and a grand total row at the end. FillDGV builds the report on load by walking the
 * sorted account table once and calling xiaoji whenever the category changes, and jine turns each
 * balance cell into a decimal. CellFormatting finds the subtotal and total rows by their exact
 * label text to colour them, so the labels written in FillDGV and xiaoji must stay in step with
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 账户汇总表：各账户按账户类别列出余额和本位币余额，并有小计与合计
    /// </summary>
    public partial class BB_ZHHZ : gy.UCFather
    {
        public BB_ZHHZ()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that jm_dgv and its columns already exist when
            // LoadJDGV is given the grid and the startup folder.
            gy.LoadJMDataGridView.LoadJDGV(this.jm_dgv, System.Windows.Forms.Application.StartupPath);
        }

        private void BB_ZHHZ_Load(object sender, EventArgs e)
        {
            FillDGV();
        }

        /// <summary>
        /// 每个账户一行(账户类别、币种、余额、本位币余额),每个账户类别后一行小计,最后一行合计
        /// </summary>
        private void FillDGV()
        {
            dal.account ac = new dal.account();
            // YE is the balance in the home currency (Vurrentbalance1 × the currency's mrz).
            DataTable dt = ac.BBAccountFill("*", "order by DataZDMX.name,account.accountname");

            // Clearing first stops a second call from stacking a new report under the old one.
            this.jm_dgv.Rows.Clear();
            string zhlx = "";
            decimal xj = 0.00m;
            decimal hj = 0.00m;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string lx = dt.Rows[i]["DataZDMX.name"].ToString();
                // A subtotal is written only when the category changes, which works because the
                // query sorts by category name; for example, rows 现金 100, 现金 50 and 银行卡 200 give a
                // 现金 subtotal of 150.00 when the third row is read, a 银行卡 subtotal of 200.00 after
                // the loop, and a 合计 of 350.00.
                if (i > 0 && lx != zhlx)
                {
                    xiaoji(zhlx, xj);
                    xj = 0.00m;
                }
                zhlx = lx;
                decimal ye = jine(dt.Rows[i]["Vurrentbalance1"]);
                decimal bwbye = jine(dt.Rows[i]["YE"]);
                int rowindex = this.jm_dgv.Rows.Add();
                this.jm_dgv.Rows[rowindex].Cells["zhmc"].Value = dt.Rows[i]["account.accountname"].ToString();
                this.jm_dgv.Rows[rowindex].Cells["zhlx"].Value = lx;
                // The currency takes the DataZDMX_1 name and falls back to DataZDMX_2, as in BB_ZCFZ.
                this.jm_dgv.Rows[rowindex].Cells["bz"].Value = string.IsNullOrEmpty(dt.Rows[i]["DataZDMX_1.name"].ToString()) ? dt.Rows[i]["DataZDMX_2.name"].ToString() : dt.Rows[i]["DataZDMX_1.name"].ToString();
                this.jm_dgv.Rows[rowindex].Cells["ye"].Value = ye.ToString("N2");
                this.jm_dgv.Rows[rowindex].Cells["bwbye"].Value = bwbye.ToString("N2");
                // Only the home-currency balance is summed, because the per-account ye values may
                // be in different currencies and would not add up.
                xj += bwbye;
                hj += bwbye;
            }
            // With no rows there is no pending category, so no subtotal is written; the 合计 row is
            // still added and shows 0.00.
            if (dt.Rows.Count > 0)
            {
                xiaoji(zhlx, xj);
            }
            int hjindex = this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[hjindex].Cells["zhmc"].Value = "合计";
            this.jm_dgv.Rows[hjindex].Cells["bwbye"].Value = hj.ToString("N2");
        }

        /// <summary>
        /// 账户类别小计行
        /// </summary>
        private void xiaoji(string zhlx, decimal xj)
        {
            // Subtotal rows leave 币种 and 余额 empty and fill only 本位币余额.
            int rowindex = this.jm_dgv.Rows.Add();
            this.jm_dgv.Rows[rowindex].Cells["zhmc"].Value = "    小计";
            this.jm_dgv.Rows[rowindex].Cells["zhlx"].Value = zhlx;
            this.jm_dgv.Rows[rowindex].Cells["bwbye"].Value = xj.ToString("N2");
        }

        /// <summary>
        /// 金额,空值为0
        /// </summary>
        private decimal jine(object val)
        {
            // DBNull and null both become an empty string and so 0; any other text that is not a
            // number makes Convert.ToDecimal throw.
            string s = val == null ? "" : val.ToString();
            return s == "" ? 0.00m : Convert.ToDecimal(s);
        }

        private void jm_dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Matches the exact labels that FillDGV and xiaoji write, including the four leading
            // spaces of the subtotal label; rows with no name keep the default colours.
            object mc = this.jm_dgv.Rows[e.RowIndex].Cells["zhmc"].Value;
            if (mc == null)
            {
                return;
            }
            if (mc.ToString() == "合计")
            {
                e.CellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
            }
            else if (mc.ToString() == "    小计")
            {
                e.CellStyle.BackColor = System.Drawing.Color.Aquamarine;
            }
        }

        private void jm_btn_dayin_Click(object sender, EventArgs e)
        {
            gy.PrintView pv = new gy.PrintView();
            pv.HeadSet(this.jm_dgv, "账户汇总表");
        }
    }
}
