using System;
using System.IO;
using Xunit;

namespace gy.Tests
{
    public class XmlHelperTests
    {
        [Fact]
        public void ReadsAndUpdatesAnAttribute()
        {
            string file = Path.Combine(Path.GetTempPath(), "gyxml_" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<DaiKuan>Paccountname,<Panel Pname=\"Paccountname\"><Label Ltxt=\"账户名称\"/></Panel></DaiKuan>");
            try
            {
                Assert.Equal("Paccountname,", XmlHelper.Read(file, "/DaiKuan", ""));
                XmlHelper.Update(file, "DaiKuan/Panel[@Pname='Paccountname']/Label", "Ltxt", "贷款名称");
                Assert.Equal("贷款名称", XmlHelper.Read(file, "/DaiKuan/Panel[@Pname='Paccountname']/Label", "Ltxt"));
                Assert.Equal("", XmlHelper.Read(file, "/DaiKuan/Panel[@Pname='X']/Label", "Ltxt"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
