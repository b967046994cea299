using System.Windows.Forms;
using Xunit;

namespace gy.Tests
{
    public class RefFSTests
    {
        [Fact]
        public void CreatesTheFormTypeFromAnAssemblyBesideTheExe()
        {
            using (Form f = new RefFS().LoadForm("gy.dll", "gy.FrmCKFuJian", "a.png"))
            {
                Assert.IsType<FrmCKFuJian>(f);
            }
        }

        [Fact]
        public void AMissingAssemblyGivesNoForm()
        {
            Assert.Null(new RefFS().LoadForm("meiyou.dll", "meiyou.Frm"));
        }
    }
}
