// Tests of the dal data layer through the calls the forms make, on a temporary database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dal.Tests
{
    public class DalTests : IDisposable
    {
        private readonly string path;

        public DalTests()
        {
            path = Path.Combine(Path.GetTempPath(), "dal_test_" + Guid.NewGuid().ToString("N") + ".db");
            DbHelper.DbPath = path;
        }

        public void Dispose()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { File.Delete(path); }
            catch { }
        }

        private static string Mx(string name)
        {
            return new DataZDMX().GetName("DataZDMX.mxID", "where DataZDMX.name='" + name + "'");
        }

        // As Frmincome.3 writes an income row: account, category, business type, currency.
        private static string Shouru(string id, string riqi, string money)
        {
            return "insert into income(ID,glID,incomedate,account,typeID,incomemoney,expensemoney,jsfs,ywlx,wldw,linkman,handler,accounttypeID,taskID,lcjhxm,beizhu,bz,beizhuone,beizhutwo) values('"
                + id + "','','" + riqi + "','0001','211','" + money + "','0.00','" + Mx("刷卡") + "','" + Mx("收入") + "','','','0001','" + Mx("现金") + "','','','','" + Mx("人民币") + "','1','')";
        }

        private static void XianJinZhangHu()
        {
            new account().AccountADD("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1,Vurrentbalance2,beizhu,beizhuone) values('0001','"
                + Mx("现金") + "','钱包','2024-01-01','0001','" + Mx("人民币") + "','100.00','100.00','0.00','','')");
        }

        [Fact]
        public void IncomeAdd_ReadsBackThroughIncomeFillWithJetNames()
        {
            XianJinZhangHu();
            income ince = new income();
            Assert.True(ince.IncomeAdd(new List<string> { Shouru("202403050001", "2024-03-05", "50.00"), "update account set Vurrentbalance1='1,150.00' where accountID='0001'" }));

            DataTable dt = ince.IncomeFill("*", "where ID='202403050001'");
            Assert.Equal(1, dt.Rows.Count);
            DataRow r = dt.Rows[0];
            Assert.Equal("收入", r["DataZDMX_1.name"]);
            Assert.Equal("刷卡", r["DataZDMX.name"]);
            Assert.Equal("人民币", r["DataZDMX_4.name"]);
            Assert.Equal("现金", r["DataZDMX_3.name"]);
            Assert.Equal("CNY", r["dqz"]);
            Assert.Equal("钱包", r["accountname"]);
            Assert.Equal("代收", r["TypeName"]);
            Assert.Equal("本人", r["zsname"]);
            Assert.Equal("", r["glID"]);
            Assert.Equal(50m, Convert.ToDecimal(r["incomemoney"]));
            Assert.NotEqual("", r["zzsj"].ToString());

            DataTable zh = new account().AccountFill("*", "where accountID='0001'");
            Assert.Equal("钱包", zh.Rows[0]["account.accountname"]);
            Assert.Equal("本人", zh.Rows[0]["Users_1.zsname"]);
            Assert.Equal("人民币", zh.Rows[0]["DataZDMX_1.name"]);
            Assert.Equal(1150m, Convert.ToDecimal(new account().AccountYuE("sum(Vurrentbalance1)", "")));
        }

        [Fact]
        public void IncomeAdd_FailingStatementRollsBackAll()
        {
            income ince = new income();
            bool ok = ince.IncomeAdd(new List<string> { Shouru("202403050001", "2024-03-05", "50.00"), "update nosuchtable set x=1" });

            Assert.False(ok);
            Assert.Equal("", ince.selectsz("ID", "where ID='202403050001'"));
        }

        [Fact]
        public void IncomeQiuHe_OverNoRowsGivesZero()
        {
            Assert.Equal("0", new income().IncomeQiuHe("expensemoney", "where typeID='116' and format(incomedate,'yyyy-MM')='2024-01'"));
        }

        [Fact]
        public void FormatAndDateLiteralFiltersSelectTheRightRows()
        {
            income ince = new income();
            Assert.True(ince.IncomeAdd(new List<string> {
                Shouru("202402280001", "2024-02-28", "10"),
                Shouru("202403010001", "2024-03-01", "20"),
                Shouru("202403150001", "2024-03-15", "40") }));

            Assert.Equal(60m, Convert.ToDecimal(ince.IncomeQiuHe("incomemoney", "where typeID='211' and format(incomedate,'yyyy-MM')='2024-03'")));
            // QuKuanLV: yyyy-MM-dd and culture short date literals between #…#.
            DataTable dt = ince.IncomeFill("*", "where DataZDMX_1.name='收入' and incomedate between #2024-02-28# and #"
                + new DateTime(2024, 3, 1).ToShortDateString() + "# order by ID");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("202403010001", dt.Rows[1]["ID"]);
        }

        [Fact]
        public void IncomeBianHao_StepsPastTheLastId()
        {
            income ince = new income();
            Assert.Equal("202403050001", ince.IncomeBianHao("20240305"));
            Assert.True(ince.IncomeAdd(new List<string> { Shouru("202403050007", "2024-03-05", "1") }));
            Assert.Equal("202403050008", ince.IncomeBianHao("20240305"));
        }

        [Fact]
        public void SZtype_HasTheSeededShape()
        {
            System.Windows.Forms.TreeNode zc = new shouzhitype().SZtype("1%'");
            Assert.Equal("支出", zc.Text);
            Assert.Equal("1", zc.Tag);
            Assert.Contains(zc.Nodes.Cast<System.Windows.Forms.TreeNode>(), n => n.Text == "代支" && (string)n.Tag == "116");
            Assert.Contains(zc.Nodes.Cast<System.Windows.Forms.TreeNode>(), n => n.Text == "资产" && (string)n.Tag == "114");

            System.Windows.Forms.TreeNode sr = new shouzhitype().SZtype("2%'");
            Assert.Equal("收入", sr.Text);
            Assert.Contains(sr.Nodes.Cast<System.Windows.Forms.TreeNode>(), n => n.Text == "代收" && (string)n.Tag == "211");
        }

        [Fact]
        public void ExTran_StoresAndReadsBackBytes()
        {
            DbHelper.Execute("insert into assetsdengji(assetsID,assetsname) values('202403050001','车')");
            byte[] tu = { 1, 2, 3, 0, 255 };
            Hashtable ht = new Hashtable();
            Mono.Data.Sqlite.SqliteParameter[] ps = { new Mono.Data.Sqlite.SqliteParameter("@zczp", DbType.Binary, tu.Length) };
            ps[0].Value = tu;
            ht.Add("update assetsdengji set zczp=@zczp  where assetsID='202403050001'", ps);

            new assets().ExTran(ht);

            DataTable dt = new assets().AssetsFill("*", "where assetsID='202403050001'");
            Assert.Equal(tu, (byte[])dt.Rows[0]["zczp"]);
        }
    }
}
