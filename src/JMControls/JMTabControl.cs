/*
 * A TabControl with an ArrowColor property that only stores its value and does not repaint when
 * set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 选项卡控件，ArrowColor 为选中页签的标识色
    /// </summary>
    public class JMTabControl : TabControl
    {
        private Color _arrowColor = Color.FromArgb(0, 79, 125);

        /// <summary>
        /// 选中页签的标识色
        /// </summary>
        public Color ArrowColor
        {
            get { return _arrowColor; }
            set { _arrowColor = value; }
        }
    }
}
