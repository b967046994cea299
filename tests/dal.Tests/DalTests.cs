// Tests of the dal data layer through the calls the forms make, on a temporary database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dal.Tests
{
    /// <summary>
    /// Each test points the static DbHelper.DbPath at a new temporary file, which is why parallel
    /// runs are off for the assembly.
    /// </summary>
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
            // Collecting and running pending finalizers lets any connection still holding the file
            // let go of it. A delete that fails anyway is ignored, so cleanup never fails a test.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { File.Delete(path); }
            catch { }
        }

        private static string Mx(string name)
        {
            // Looks up an entry's mxID by its name in DataZDMX. The rows then use whatever IDs the
            // fresh database gives those names.
            return new DataZDMX().GetName("DataZDMX.mxID", "where DataZDMX.name='" + name + "'");
        }

        // As Frmincome.IncomeAdd writes an income row: account, category, business type, currency.
        private static string Shouru(string id, string riqi, string money)
        {
            // The row is built as one string because IncomeAdd takes plain SQL texts.
            return "insert into income(ID,glID,incomedate,account,typeID,incomemoney,expensemoney,jsfs,ywlx,wldw,linkman,handler,accounttypeID,taskID,lcjhxm,beizhu,bz,beizhuone,beizhutwo) values('"
                + id + "','','" + riqi + "','0001','211','" + money + "','0.00','" + Mx("刷卡") + "','" + Mx("收入") + "','','','0001','" + Mx("现金") + "','','','','" + Mx("人民币") + "','1','')";
        }

        [Fact]
        public void IncomeAdd_FailingStatementRollsBackAll()
        {
            income ince = new income();
            // The second statement names a table that does not exist, so it fails after the first
            // insert has run.
            bool ok = ince.IncomeAdd(new List<string> { Shouru("202403050001", "2024-03-05", "50.00"), "update nosuchtable set x=1" });

            Assert.False(ok);
            // The first insert must be gone as well. selectsz gives an empty string when no row
            // matches.
            Assert.Equal("", ince.selectsz("ID", "where ID='202403050001'"));
        }

        [Fact]
        public void ExTran_StoresAndReadsBackBytes()
        {
            DbHelper.Execute("insert into assetsdengji(assetsID,assetsname) values('202403050001','车')");
            byte[] tu = { 1, 2, 3, 0, 255 };
            Hashtable ht = new Hashtable();
            // ExTran takes each statement text as a key and its parameter array as the value. The
            // bytes include 0 and 255, so a blob that came back altered as text would not compare
            // equal.
            Mono.Data.Sqlite.SqliteParameter[] ps = { new Mono.Data.Sqlite.SqliteParameter("@zczp", DbType.Binary, tu.Length) };
            ps[0].Value = tu;
            ht.Add("update assetsdengji set zczp=@zczp  where assetsID='202403050001'", ps);

            new assets().ExTran(ht);

            DataTable dt = new assets().AssetsFill("*", "where assetsID='202403050001'");
            Assert.Equal(tu, (byte[])dt.Rows[0]["zczp"]);
        }
    }
}
