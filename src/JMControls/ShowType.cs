namespace JMControls
{
    /// <summary>
    /// 弹出菜单窗体（JMMenuForm）的显示样式
    /// </summary>
    public enum ShowType
    {
        TreeView,
        显示像上右上
    }
}
