using System.Windows.Forms;
using Xunit;

namespace gy.Tests
{
    public class FormFatherTests
    {
        private class BaoCunForm : FormFather
        {
            public int BaoCun;

            public override void OnSaveDate()
            {
                base.OnSaveDate();
                BaoCun++;
            }

            public bool AnJian(Keys keys)
            {
                Message m = new Message();
                return ProcessCmdKey(ref m, keys);
            }
        }

        [Fact]
        public void CtrlSCallsOnSaveDate()
        {
            using (BaoCunForm f = new BaoCunForm())
            {
                Assert.True(f.AnJian(Keys.Control | Keys.S));
                Assert.Equal(1, f.BaoCun);
            }
        }
    }
}
