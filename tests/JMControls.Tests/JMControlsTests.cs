/*
 * Tests JMTreeComboBox's private selection step XuanZhong, called by reflection. Picking a node
 * that has children must not raise AfterSelectedNode. Picking a leaf must raise it exactly once.
 * Parallel runs are turned off for the assembly.
 */
using System.Reflection;
using System.Windows.Forms;
using JMControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JMControls.Tests
{
    public class JMControlsTests
    {
        [Fact]
        public void XuanZhongJieDianChuFaYiCi()
        {
            JMTreeComboBox tc = new JMTreeComboBox();
            TreeNode fu = new TreeNode("理财") { Tag = "10" };
            TreeNode ye = new TreeNode("基金") { Tag = "1001" };
            fu.Nodes.Add(ye);
            tc.Nodes.Add(fu);
            int ci = 0;
            TreeNode shiJianXuan = null;
            string shiJianText = null;
            tc.AfterSelectedNode += delegate (TreeNode n)
            {
                ci++;
                // These values are captured inside the handler, so the asserts show that the
                // selection and text are already set to the leaf when the event fires.
                shiJianXuan = tc.SelectedNode;
                shiJianText = tc.Text;
            };
            MethodInfo xuanZhong = typeof(JMTreeComboBox).GetMethod("XuanZhong", BindingFlags.NonPublic | BindingFlags.Instance);
            xuanZhong.Invoke(tc, new object[] { fu });
            Assert.Equal(0, ci);
            xuanZhong.Invoke(tc, new object[] { ye });
            Assert.Equal(1, ci);
            Assert.Same(ye, shiJianXuan);
            Assert.Equal("基金", shiJianText);
            Assert.Same(ye, tc.SelectedNode);
        }
    }
}
