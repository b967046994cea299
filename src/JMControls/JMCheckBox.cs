using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 复选框（lc 里按 CheckBox 使用）
    /// </summary>
    public class JMCheckBox : CheckBox
    {
    }
}
