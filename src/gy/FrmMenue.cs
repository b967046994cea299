using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// 弹出菜单基类（账户菜单、预算菜单、取款菜单）：JMMenuForm 的无边框弹出窗体，
    /// 显示在调用方设的 Location，失去焦点即关闭；子类各自声明 MenueClike 事件
    /// </summary>
    public class FrmMenue : JMControls.JMMenuForm
    {
        public FrmMenue()
        {
        }
    }
}
