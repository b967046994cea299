using Xunit;

namespace gy.Tests
{
    public class RiZhiGuanLiTests : System.IDisposable
    {
        private readonly TempDb db = new TempDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void RiZhiWritesALogRow()
        {
            RiZhiGuanLi.RiZhi("增加取款");
            System.Data.DataTable dt = dal.DbHelper.Query("select username,caozuo,rzdate from rizhi");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("增加取款", dt.Rows[0]["caozuo"].ToString());
            Assert.Equal("本人", dt.Rows[0]["username"].ToString());
            Assert.NotEqual("", dt.Rows[0]["rzdate"].ToString());
        }
    }
}
