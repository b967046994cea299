using Xunit;

namespace gy.Tests
{
    public class FrmTQTests : System.IDisposable
    {
        private readonly TempDb db = new TempDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void FiltersByNameAndRaisesClickGDWithThePickedId()
        {
            dal.DbHelper.Execute("insert into kehu(kehuID,kehuName,shanchu) values('K1','张三','0'),('K2','李四','0'),('K3','李五','1')");
            string gd = null;
            using (FrmTQ f = new FrmTQ("select kehuID as 往来单位编号,kehuName as 往来单位名称 from kehu where shanchu='0'", "往来单位名称：",
                "kehuName", "kehuID", "提取往来单位", "jm_btn_TQWLDW", "rm.Frm_wanglaidanweiadd", "rm.dll", new object[] { "", false }))
            {
                f.ClickGD += delegate (string s, string name, string id) { gd = s + "|" + name + "|" + id; };
                Assert.Equal(2, f.jm_dgv.Rows.Count);
                f.jm_txt_name.Text = "李";
                Assert.Equal(1, f.jm_dgv.Rows.Count);
                f.jm_dgv.Rows[0].Selected = true;
                f.XuanDing();
            }
            Assert.Equal("jm_btn_TQWLDW|李四|K2", gd);
        }
    }
}
