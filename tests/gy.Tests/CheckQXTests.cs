/*
 * On a fresh temporary database, GetGuoQi must report the paid feature 账户管理 as locked.
 */
using Xunit;

namespace gy.Tests
{
    public class CheckQXTests : System.IDisposable
    {
        private readonly TempDb db = new TempDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void APaidFeatureIsLockedOnAFreshDatabase()
        {
            Assert.True(CheckQX.GetGuoQi("账户管理"));
        }
    }
}
