/*
 * Checks four report controls against fixed data: ShuJu.ChaRu seeds accounts, records and an asset
 * before each test, TianChong hosts a report in a form that is shown and then hidden so its Load
 * fills the jm_dgv grid, and Hang finds a row by a column's text. Amounts are compared as N2
 * strings in the current culture, the same text the grid cells are expected to hold. Sub-rows are
 * matched with their four-space indent.
 */
using System;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace lc.Tests
{
    /// <summary>
    /// The report pages of Frm_baobiao, each filled from a small database:
    /// accounts 钱包 (现金 500), 工行卡 (银行卡活期 2000), 美元卡 (银行卡活期 100 USD at 6.8),
    /// 信用卡 (-300), 定期 (银行卡定期 10000); records in March (工资 5000, 餐饮 100 and 10 USD,
    /// a transfer of 200, a debt of 1000, a claim of 400), 交通 50 in April; one asset of 3000.
    /// </summary>
    public class ReportsTests : JobBase
    {
        public ReportsTests()
        {
            // xUnit builds this class once per test, so ChaRu seeds the data before every test.
            ShuJu.ChaRu();
        }

        [Fact]
        public void ZhangHuHuiZong_ListsEachAccountWithHomeCurrencyBalanceAndTotal()
        {
            // A null setup runs the report with its default settings.
            DataGridView dgv = ShuJu.TianChong(new BB_ZHHZ(), null);
            DataGridViewRow my = ShuJu.Hang(dgv, "zhmc", "美元卡");
            Assert.Equal("银行卡活期", my.Cells["zhlx"].Value);
            Assert.Equal("美元", my.Cells["bz"].Value);
            Assert.Equal(100m.ToString("N2"), my.Cells["ye"].Value);
            // 100 USD at 6.8 gives 680 in the home currency.
            Assert.Equal(680m.ToString("N2"), my.Cells["bwbye"].Value);
            // 500 + 2000 + 680 - 300 + 10000
            Assert.Equal(12880m.ToString("N2"), ShuJu.Hang(dgv, "zhmc", "合计").Cells["bwbye"].Value);
        }

        [Fact]
        public void ShouRuZhiChu_SumsEachCategoryOverThePeriod()
        {
            // The dates are set before the control is shown, so the Load fill covers March only.
            DataGridView dgv = ShuJu.TianChong(new BB_SRZCZ(), c =>
            {
                Get<DateTimePicker>(c, "jm_dtTmPk_start").Value = new DateTime(2024, 3, 1);
                Get<DateTimePicker>(c, "jm_dtTmPk_stop").Value = new DateTime(2024, 3, 31);
            });
            Assert.Equal(5000m.ToString("N2"), ShuJu.Hang(dgv, "szlb", "收入类").Cells["je"].Value);
            Assert.Equal(5000m.ToString("N2"), ShuJu.Hang(dgv, "szlb", "    工资").Cells["je"].Value);
            // 100 + 10 USD × 6.8; 交通 falls in April
            Assert.Equal(168m.ToString("N2"), ShuJu.Hang(dgv, "szlb", "    餐饮").Cells["je"].Value);
            Assert.Equal(168m.ToString("N2"), ShuJu.Hang(dgv, "szlb", "支出类").Cells["je"].Value);
            // Hang returns null when no row carries the label.
            Assert.Null(ShuJu.Hang(dgv, "szlb", "    交通"));
        }

        [Fact]
        public void KeYongZiJin_IsCashAndDemandLessWhatIsOwed()
        {
            DataGridView dgv = ShuJu.TianChong(new BB_KYZJFX(), null);
            Assert.Equal(500m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "    现金账户").Cells["je"].Value);
            // 2000 from 工行卡 plus 680 from 美元卡.
            Assert.Equal(2680m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "    活期账户").Cells["je"].Value);
            // The -300 credit card balance appears as a positive overdraft.
            Assert.Equal(300m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "    透支金额").Cells["je"].Value);
            Assert.Equal(1000m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "    债务").Cells["je"].Value);
            // 3180 - 1300
            Assert.Equal(1880m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "可用资金").Cells["je"].Value);
        }

        [Fact]
        public void ZongHeXinXi_CountsAndTotals()
        {
            DataGridView dgv = ShuJu.TianChong(new BB_ZHXXTJ(), null);
            DataGridViewRow zh = ShuJu.Hang(dgv, "xmmc", "账户");
            Assert.Equal("5", zh.Cells["sl"].Value);
            Assert.Equal(12880m.ToString("N2"), zh.Cells["je"].Value);
            Assert.Equal("2", ShuJu.Hang(dgv, "xmmc", "    银行卡活期").Cells["sl"].Value);
            // All seven records, the April one included.
            Assert.Equal("7", ShuJu.Hang(dgv, "xmmc", "业务记录").Cells["sl"].Value);
            // 100 + 68 + 50 = 218: unlike the March category report, April's 交通 is counted here.
            Assert.Equal(218m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "    支出").Cells["lcje"].Value);
            DataGridViewRow zq = ShuJu.Hang(dgv, "xmmc", "    债权余额");
            Assert.Equal("1", zq.Cells["sl"].Value);
            Assert.Equal(400m.ToString("N2"), zq.Cells["je"].Value);
            Assert.Equal(1000m.ToString("N2"), ShuJu.Hang(dgv, "xmmc", "    债务余额").Cells["je"].Value);
            DataGridViewRow zc = ShuJu.Hang(dgv, "xmmc", "资产");
            Assert.Equal("1", zc.Cells["sl"].Value);
            Assert.Equal(3000m.ToString("N2"), zc.Cells["je"].Value);
        }
    }

    /// <summary>
    /// Test data and grid reading for the report tests.
    /// </summary>
    internal static class ShuJu
    {
        internal static void ChaRu()
        {
            // 101, 102 and 201 are the typeIDs the records below use.
            Zhixing("insert into shouzhitype(typeID,typeName) values('101','餐饮'),('102','交通'),('201','工资')");
            ZhangHu("0001", "钱包", "0070", "0030", 500m);
            ZhangHu("0002", "工行卡", "0071", "0030", 2000m);
            ZhangHu("0003", "美元卡", "0071", "0031", 100m);
            ZhangHu("0004", "信用卡", "0075", "0030", -300m);
            ZhangHu("0005", "定期", "0072", "0030", 10000m);
            // ywlx: 0001 收入, 0002 支出, 0003 转账, 0006 债权, 0007 债务
            JiLu("202403010001", "2024-03-01", "0002", "201", "0001", 5000m, 0m, "1");
            JiLu("202403050001", "2024-03-05", "0001", "101", "0002", 0m, 100m, "1");
            // Rate 6.8 in beizhuone turns this 10 into 68.
            JiLu("202403060001", "2024-03-06", "0003", "101", "0002", 0m, 10m, "6.8");
            // Dated April, outside the March range of the category report.
            JiLu("202404100001", "2024-04-10", "0001", "102", "0002", 0m, 50m, "1");
            // A transfer with no category; JiLu stores SQL NULL for it.
            JiLu("202403070001", "2024-03-07", "0001", null, "0003", 0m, 200m, "1");
            JiLu("202403080001", "2024-03-08", "0002", null, "0007", 1000m, 0m, "1");
            JiLu("202403090001", "2024-03-09", "0002", null, "0006", 0m, 400m, "1");
            Zhixing("insert into assetsdengji(assetsID,assetsname,assetsmoney,beizhuTwo) values('202403100001','电视',3000,'1')");
        }

        private static void ZhangHu(string id, string mc, string lx, string bz, decimal ye)
        {
            Zhixing("insert into account(accountID,accountname,accounttype,bizhongoneID,Vurrentbalance1) values(@id,@mc,@lx,@bz,@ye)",
                new SqliteParameter("@id", id), new SqliteParameter("@mc", mc), new SqliteParameter("@lx", lx),
                new SqliteParameter("@bz", bz), new SqliteParameter("@ye", ye));
        }

        private static void JiLu(string id, string rq, string zh, string typeID, string ywlx, decimal sr, decimal zc, string hl)
        {
            Zhixing("insert into income(ID,incomedate,account,typeID,ywlx,incomemoney,expensemoney,beizhuone) values(@id,@rq,@zh,@lb,@yw,@sr,@zc,@hl)",
                new SqliteParameter("@id", id), new SqliteParameter("@rq", rq), new SqliteParameter("@zh", zh),
                new SqliteParameter("@lb", (object)typeID ?? DBNull.Value), new SqliteParameter("@yw", ywlx),
                new SqliteParameter("@sr", sr), new SqliteParameter("@zc", zc), new SqliteParameter("@hl", hl));
        }

        private static void Zhixing(string sql, params SqliteParameter[] ps)
        {
            dal.DbHelper.Execute(sql, ps);
        }

        /// <summary>
        /// Shows the report in a form (its Load fills the grid) and returns the grid.
        /// </summary>
        internal static DataGridView TianChong(UserControl bb, Action<UserControl> qian)
        {
            if (qian != null)
            {
                // qian runs before the control joins a form, so its settings are in place when
                // Load fills the grid.
                qian(bb);
            }
            Form f = new Form();
            bb.Dock = DockStyle.Fill;
            f.Controls.Add(bb);
            f.Show();
            // DoEvents lets pending messages run before the grid is read.
            Application.DoEvents();
            DataGridView dgv = (DataGridView)bb.Controls["jm_dgv"];
            // The form is hidden, not disposed, so the returned grid keeps its rows.
            f.Hide();
            return dgv;
        }

        /// <summary>
        /// The first row whose cell in the column holds the text, or null.
        /// </summary>
        internal static DataGridViewRow Hang(DataGridView dgv, string lie, string zhi)
        {
            foreach (DataGridViewRow r in dgv.Rows)
            {
                // Null cells are skipped and values are compared through ToString, so numbers must
                // be given in their displayed form.
                if (r.Cells[lie].Value != null && r.Cells[lie].Value.ToString() == zhi)
                {
                    return r;
                }
            }
            return null;
        }
    }
}
