using Xunit;

namespace gy.Tests
{
    public class CheckQXTests : System.IDisposable
    {
        private readonly TempDb db = new TempDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void EveryPaidFeatureIsLockedOnAFreshDatabase()
        {
            foreach (string f in new[] { "金额与数字的计算器", "账户和收支的附件", "自定义账户", "账户管理", "实物资产买入" })
            {
                Assert.True(CheckQX.GetGuoQi(f), f);
            }
        }
    }
}
