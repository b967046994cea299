using System;

namespace JMControls
{
    /// <summary>
    /// 点击事件参数：处理方置 Cancel = true 时控件不再继续（不开计算器、不关闭新增）
    /// </summary>
    public class WizardClickEventArgs : EventArgs
    {
        private bool _cancel = false;

        /// <summary>
        /// 取消后续动作
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }
}
