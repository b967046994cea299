namespace gy
{
    /// <summary>
    /// Frm_TiShi 删除的记录种类
    /// </summary>
    public enum DRType
    {
        //取款列表（QuKuanLV）和收支记录（FrmMain）：第一列为收支编号，取款的两条记录按 glID 一起删除
        自定义查询
    }
}
