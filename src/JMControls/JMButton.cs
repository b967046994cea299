using System.Windows.Forms;

namespace JMControls
{
    public class JMButton : Button
    {
    }
}
