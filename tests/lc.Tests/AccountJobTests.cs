using System.Windows.Forms;
using gy;
using Xunit;

namespace lc.Tests
{
    public class AccountJobTests : JobBase
    {
        [Fact]
        public void NewAccount_FromTheAccountMenu_IsListedWithItsBalance()
        {
            FrmMain main = new FrmMain();
            OnDialog(f =>
            {
                Assert.IsType<FrmCashAdd>(f);
                Get<Control>(f, "jm_txt_AccountName").Text = "钱包";
                Get<Control>(f, "jm_otxt_money").Text = "1,500.00";
                Call(f, "jm_btn_OK_Click", null, System.EventArgs.Empty);
            });
            Call(main, "Account_MenueClike", ClikeType.toopAdd, "", "", "");
            DataGridView grid = Get<DataGridView>(main, "jm_dgv_Account");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("钱包", grid.Rows[0].Cells["Column3"].Value);
            Assert.Equal("1,500.00", grid.Rows[0].Cells["Column6"].Value);
            // opened today unless the user types another date
            Assert.Equal(System.DateTime.Now.ToString("yyyy-MM-dd"), Scalar("select kaihudate from account"));
        }
    }
}
