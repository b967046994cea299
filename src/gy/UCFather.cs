/*
 * Empty base user control that report pages such as BB_KYZJFX derive from.
 */
using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// 用户控件基类（报表页、计算器、取款列表）
    /// </summary>
    public class UCFather : UserControl
    {
        public UCFather()
        {
        }
    }
}
