using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 单选按钮（lc 里按 RadioButton 使用）
    /// </summary>
    public class JMRadioButton : RadioButton
    {
    }
}
