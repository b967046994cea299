/*
 * Drives the main window's account page the way a user would. A handler queued with OnDialog fills
 * and saves the dialog that the next action opens, and the test then reads the account grid and
 * the database. The second test shows that picking the custom type 保险 in FrmAccount stops at the
 * VIP prompt. It then calls the field layout step directly and checks that the type's XML labels
 * and visibility are applied.
 */
using System;
using System.IO;
using System.Reflection;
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
                Assert.IsType<FrmAccount>(f);
                Get<Control>(f, "jm_txt_AccountName").Text = "钱包";
                // The amount is typed with a thousands separator, and the grid shows it back in
                // the same form.
                Get<Control>(f, "jm_otxt_money").Text = "1,500.00";
                Call(f, "jm_btn_OK_Click", null, System.EventArgs.Empty);
            });
            Call(main, "Account_MenueClike", ClikeType.toopAdd, "", "", "");
            DataGridView grid = Get<DataGridView>(main, "jm_dgv_Account");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("钱包", grid.Rows[0].Cells["Column3"].Value);
            // Column2 shows the account type, which is 现金 when the user does not choose another.
            Assert.Equal("现金", grid.Rows[0].Cells["Column2"].Value);
            Assert.Equal("1,500.00", grid.Rows[0].Cells["Column6"].Value);
            // opened today unless the user types another date
            Assert.Equal(System.DateTime.Now.ToString("yyyy-MM-dd"), Scalar("select kaihudate from account"));
        }

        [Fact]
        public void CustomType_StopsAtTheVipGate_BehindItTheFormTakesTheTypesXmlFields()
        {
            //“保险”已在自定义账户里启用，字段名和显示按 FrmZDYAccount 写进它的文件
            Scalar("update DataZDMX set beizhuone='True' where mxID='0077'");
            string dir = Path.Combine(Path.GetTempPath(), "lczh_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string xml = Path.Combine(dir, "BaoXian.xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BaoXian.xml"), xml);
            XmlHelper.Update(xml, "BaoXian/Panel[@Pname='Paccountname']/Label", "Ltxt", "保单");
            XmlHelper.Update(xml, "BaoXian/Panel[@Pname='Pbeizhu']/Visible", "VSB", "False");
            try
            {
                FrmAccount fa = new FrmAccount();
                // The private path is pointed at a temporary folder holding an edited copy of
                // BaoXian.xml, so the file in the program folder is never changed.
                typeof(FrmAccount).GetField("path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fa, dir);
                OnDialog(f =>
                {
                    ComboBox lb = Get<ComboBox>(f, "jm_cbox_leibie");
                    lb.SelectedIndex = lb.FindStringExact("保险");
                    // The choice falls back to 现金 once the VIP prompt has been shown; the second
                    // handler takes that prompt.
                    Assert.Equal("现金", lb.Text);
                    //门槛之后
                    Call(f, "ZiDingYi", "\\BaoXian.xml", false);
                    // The edited panels follow the file. Pkaihudate was left as it was and stays
                    // visible.
                    Assert.Equal("保单", Get<Panel>(f, "Paccountname").Controls[0].Text);
                    Assert.False(Get<Panel>(f, "Pbeizhu").Visible);
                    Assert.True(Get<Panel>(f, "Pkaihudate").Visible);
                });
                OnDialog(f => Assert.IsType<Frm_viptishi>(f));
                fa.ShowDialog();
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
