namespace gy
{
    /// <summary>
    /// 弹出菜单（FrmMenue 的子类）通过 MenueClike 传给宿主的菜单项类别
    /// </summary>
    public enum ClikeType
    {
        //取款列表菜单（QuKuanLV）；Add 也传给 rc.FrmTaskAdd 表示新增
        Add,
        Update,
        Delete,
        Print,
        //日期区间：_val1 开始日期，_val2 结束日期
        Date,
        //预算菜单（FrmYSContextMenuStrip）
        clike_Add,
        clike_Edit,
        clike_Delete,
        clike_Print,
        //账户菜单（FrmZHContextMenuStrip）
        toopAdd,
        toopUpdate,
        toopDelete,
        toopCopy,
        toopPrint,
        toopHistory
    }
}
