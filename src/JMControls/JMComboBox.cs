using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 下拉框（lc 里按 ComboBox 使用）
    /// </summary>
    public class JMComboBox : ComboBox
    {
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                base.SelectedIndex = value;
                //绑定数据时 Mono 把 -1 移回第一项，再清一次
                if (value == -1)
                {
                    base.SelectedIndex = -1;
                }
            }
        }
    }
}
