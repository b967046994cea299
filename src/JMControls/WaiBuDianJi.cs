using System;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 弹出窗体显示期间，在窗体外按下鼠标即收起（没有窗口管理器时 Deactivate 不会触发）；日期框的下拉日历不算窗体外
    /// </summary>
    internal class WaiBuDianJi : IMessageFilter
    {
        private Form tanChu;
        private Action guanBi;
        private bool yiJia = false;

        public WaiBuDianJi(Form _tanChu, Action _guanBi)
        {
            tanChu = _tanChu;
            guanBi = _guanBi;
            tanChu.VisibleChanged += new EventHandler(tanChu_Changed);
            tanChu.FormClosed += new FormClosedEventHandler(tanChu_FormClosed);
        }

        private void tanChu_Changed(object sender, EventArgs e)
        {
            if (tanChu.Visible && !yiJia)
                Application.AddMessageFilter(this);
            else if (!tanChu.Visible && yiJia)
                Application.RemoveMessageFilter(this);
            yiJia = tanChu.Visible;
        }

        private void tanChu_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (yiJia)
                Application.RemoveMessageFilter(this);
            yiJia = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            // 左/右/中键按下（客户区与非客户区）
            if (m.Msg != 0x201 && m.Msg != 0x204 && m.Msg != 0x207 && m.Msg != 0xA1 && m.Msg != 0xA4 && m.Msg != 0xA7)
                return false;
            if (!yiJia || tanChu.IsDisposed || !tanChu.Visible)
                return false;
            Control c = Control.FromChildHandle(m.HWnd);
            if (c == null || (c.FindForm() != tanChu && !(c is MonthCalendar)))
                tanChu.BeginInvoke(new MethodInvoker(delegate
                {
                    if (!tanChu.IsDisposed && tanChu.Visible)
                        guanBi();
                }));
            return false;
        }
    }
}
