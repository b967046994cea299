using System.Data;
using System.Windows.Forms;
using JMControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JMControls.Tests
{
    public class JMControlsTests
    {
        [Fact]
        public void TiShiBuShiText()
        {
            JMTextBox t = new JMTextBox();
            t.ZEmptyTextTip = "--请输入说明--";
            Assert.Equal("", t.Text);
            t.Text = "abc";
            t.Text = "";
            Assert.Equal("", t.Text);
        }

        [Fact]
        public void ShuZiKuangBaoLiuDaiMaDeZhi()
        {
            JMTextNumCalc c = new JMTextNumCalc();
            c.ZMedian = 2;
            c.Text = "1,234.50";
            Assert.Equal("1,234.50", c.Text);
            c.Text = "0.000000";
            Assert.Equal("0.000000", c.Text);
            c.Text = "-5";
            Assert.Equal("-5", c.Text);
            c.Text = "";
            Assert.Equal("", c.Text);
        }

        [Fact]
        public void BeforCalcClickQuXiaoBuKaiJiSuanQi()
        {
            JMTextNumCalc c = new JMTextNumCalc();
            bool quXiao = true;
            object faSong = null;
            c.BeforCalcClick += delegate (object sender, WizardClickEventArgs e) { faSong = sender; e.Cancel = quXiao; };
            c.DaKaiJiSuanQi();
            Assert.Same(c, faSong);
            Assert.Null(c.jiSuanQi);
            quXiao = false;
            c.DaKaiJiSuanQi();
            Assert.NotNull(c.jiSuanQi);
            c.jiSuanQi.Close();
        }

        private static DataTable ZiDian(params string[] names)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("mxID");
            dt.Columns.Add("name");
            for (int i = 0; i < names.Length; i++)
                dt.Rows.Add((i + 1).ToString(), names[i]);
            return dt;
        }

        [Fact]
        public void DiBuAnNiuChuFaClikeBootomButton()
        {
            JMComboBoxAdd cb = new JMComboBoxAdd();
            cb.Name = "jm_cbox_jsfs";
            cb.DataSource = ZiDian("现金");
            cb.DisplayMember = "name";
            cb.ValueMember = "mxID";
            cb.SelectedIndex = -1;
            int ci = 0;
            string wenBen = null;
            cb.ClikeBootomButton += delegate (string _text, WizardClickEventArgs e, object sender)
            {
                ci++;
                wenBen = _text;
                JMComboBoxAdd zj = (JMComboBoxAdd)sender;
                if (ci == 1)
                {
                    e.Cancel = true;
                    return;
                }
                zj.DataSource = ZiDian("现金", _text);
                zj.DisplayMember = "name";
                zj.ValueMember = "mxID";
                zj.SelectedIndex = -1;
            };
            cb.txt_xinZeng.Text = "支票";
            cb.TianJia();
            Assert.Equal("支票", wenBen);
            Assert.Equal("支票", cb.txt_xinZeng.Text);
            Assert.Equal("", cb.Text);

            cb.TianJia();
            Assert.Equal(2, ci);
            Assert.Equal("", cb.txt_xinZeng.Text);
            Assert.Equal("支票", cb.Text);
            Assert.Equal("2", cb.SelectedValue.ToString());
        }

        private static JMTreeComboBox Shu(out TreeNode fu, out TreeNode ye)
        {
            JMTreeComboBox tc = new JMTreeComboBox();
            fu = new TreeNode("理财") { Tag = "10" };
            ye = new TreeNode("基金") { Tag = "1001" };
            fu.Nodes.Add(ye);
            tc.Nodes.Add(fu);
            return tc;
        }

        [Fact]
        public void XuanZhongJieDianChuFaYiCi()
        {
            TreeNode fu, ye;
            JMTreeComboBox tc = Shu(out fu, out ye);
            int ci = 0;
            TreeNode shiJianXuan = null;
            string shiJianText = null;
            tc.AfterSelectedNode += delegate (TreeNode n)
            {
                ci++;
                shiJianXuan = tc.SelectedNode;
                shiJianText = tc.Text;
            };
            tc.XuanZhong(fu);
            Assert.Equal(0, ci);
            tc.XuanZhong(ye);
            Assert.Equal(1, ci);
            Assert.Same(ye, shiJianXuan);
            Assert.Equal("基金", shiJianText);
            Assert.Same(ye, tc.SelectedNode);
        }

        [Fact]
        public void SheTextXuanZhongTongMingJieDian()
        {
            TreeNode fu, ye;
            JMTreeComboBox tc = Shu(out fu, out ye);
            int ci = 0;
            tc.AfterSelectedNode += delegate (TreeNode n) { ci++; };
            tc.Text = "基金";
            Assert.Equal("1001", tc.SelectedNode.Tag);
            tc.Text = "资产";
            Assert.Equal("资产", tc.Text);
            Assert.Null(tc.SelectedNode);
            Assert.Equal(0, ci);
        }
    }
}
