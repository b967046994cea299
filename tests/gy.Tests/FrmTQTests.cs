/*
 * Checks the lookup form FrmTQ on a temporary database. Given a query, a filter column and an ID
 * column, it lists the rows the query returns and narrows them as soon as the name box changes.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace gy.Tests
{
    public class FrmTQTests : System.IDisposable
    {
        private readonly TempDb db = new TempDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void FiltersByName()
        {
            // K3 has shanchu '1', so the query shows two rows. Typing 李 then leaves only K2,
            // because 李五 was already excluded.
            dal.DbHelper.Execute("insert into kehu(kehuID,kehuName,shanchu) values('K1','张三','0'),('K2','李四','0'),('K3','李五','1')");
            using (FrmTQ f = new FrmTQ("select kehuID as 往来单位编号,kehuName as 往来单位名称 from kehu where shanchu='0'", "往来单位名称：",
                "kehuName", "kehuID", "提取往来单位", "jm_btn_TQWLDW", "rm.Frm_wanglaidanweiadd", "rm.dll", new object[] { "", false }))
            {
                DataGridView dgv = (DataGridView)typeof(FrmTQ).GetField("jm_dgv", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                Assert.Equal(2, dgv.Rows.Count);
                ((TextBox)typeof(FrmTQ).GetField("jm_txt_name", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).Text = "李";
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal("K2", dgv.Rows[0].Cells[0].Value);
            }
        }
    }
}
