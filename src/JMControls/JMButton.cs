using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 按钮（lc 里按 Button 使用）
    /// </summary>
    public class JMButton : Button
    {
    }
}
