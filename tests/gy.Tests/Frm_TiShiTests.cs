using System.Windows.Forms;
using Xunit;

namespace gy.Tests
{
    public class Frm_TiShiTests : System.IDisposable
    {
        private readonly TempDb db = new TempDb();

        public void Dispose() { db.Dispose(); }

        [Fact]
        public void DeletesBothRowsOfAWithdrawalAndPutsTheBalancesBack()
        {
            // As FrmQuKuanAdd stores a withdrawal of 100 from A1 into A2: two rows sharing glID,
            // A1 lowered and A2 raised by the amount (N2 text in the balance column).
            dal.DbHelper.Execute("insert into account(accountID,accountname,Vurrentbalance1) values('A1','工行卡','1,900.00'),('A2','现金','100.00')");
            dal.DbHelper.Execute("insert into income(ID,glID,incomedate,account,expensemoney,incomemoney,ywlx) values" +
                "('201201010001','G1','2012-01-01','A1','100.00','0.00','0005')," +
                "('201201010002','G1','2012-01-01','A2','0.00','100.00','0005')," +
                "('201201010003','G2','2012-01-01','A2','0.00','5.00','0001')");
            DataGridView dgv = new JMControls.JMDataGridView();
            dgv.Columns.Add("Column1", "Column1");
            dgv.Rows.Add(1);
            dgv.Rows[0].Cells[0].Value = "201201010001";
            using (Frm_TiShi f = new Frm_TiShi(dgv, DRType.自定义查询))
            {
                Assert.True(f.ShanChu());
            }
            Assert.Equal("201201010003", dal.DbHelper.Scalar("select group_concat(ID) from income"));
            Assert.Equal(2000M, decimal.Parse(dal.DbHelper.Scalar("select Vurrentbalance1 from account where accountID='A1'")));
            Assert.Equal(0M, decimal.Parse(dal.DbHelper.Scalar("select Vurrentbalance1 from account where accountID='A2'")));
        }

        [Fact]
        public void DeletingADaiZhiExpenseGivesItsAmountBackOnce()
        {
            // A 代支 expense of 50 and the claim row it creates (same glID, category 116, zqzwlb set):
            // only the expense moved the balance.
            dal.DbHelper.Execute("insert into account(accountID,accountname,Vurrentbalance1) values('A1','现金','50.00')");
            dal.DbHelper.Execute("insert into income(ID,glID,incomedate,account,typeID,zqzwlb,expensemoney,incomemoney) values" +
                "('201201010004','G3','2012-01-01','A1','116','','50.00','0.00')," +
                "('201201010005','G3','2012-01-01','A1','116','0031','0.00','50.00')");
            DataGridView dgv = new JMControls.JMDataGridView();
            dgv.Columns.Add("Column1", "Column1");
            dgv.Rows.Add("201201010004");
            using (Frm_TiShi f = new Frm_TiShi(dgv, DRType.自定义查询))
            {
                Assert.True(f.ShanChu());
            }
            Assert.Equal("0", dal.DbHelper.Scalar("select count(*) from income"));
            Assert.Equal(100M, decimal.Parse(dal.DbHelper.Scalar("select Vurrentbalance1 from account where accountID='A1'")));
        }
    }
}
