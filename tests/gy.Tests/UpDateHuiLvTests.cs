/*
 * Checks that a rate feed with one bad line is refused as a whole. The feed is a local file of
 * name=rate lines, and even the valid 美元 line must not be written.
 */
using System;
using System.Globalization;
using System.IO;
using Xunit;

namespace gy.Tests
{
    public class UpDateHuiLvTests : IDisposable
    {
        private readonly TempDb db = new TempDb();
        private readonly string feed = Path.Combine(Path.GetTempPath(), "gyhuilv_" + Guid.NewGuid().ToString("N") + ".txt");

        public UpDateHuiLvTests()
        {
            // HuiLvUrl is static, so each test sets it and Dispose clears it.
            UpDateHuiLv.HuiLvUrl = feed;
        }

        public void Dispose()
        {
            UpDateHuiLv.HuiLvUrl = null;
            File.Delete(feed);
            db.Dispose();
        }

        private static decimal Mrz(string name)
        {
            return decimal.Parse(dal.DbHelper.Scalar("select mrz from DataZDMX where name='" + name + "'"), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        [Fact]
        public void ABadFeedChangesNothing()
        {
            decimal before = Mrz("美元");
            File.WriteAllText(feed, "美元=7.1\n欧元=abc\n");
            Assert.False(UpDateHuiLv.GetHuiLv());
            Assert.Equal(before, Mrz("美元"));
        }
    }
}
