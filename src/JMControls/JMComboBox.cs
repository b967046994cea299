using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 下拉框（lc 里按 ComboBox 使用）
    /// </summary>
    public class JMComboBox : ComboBox
    {
    }
}
