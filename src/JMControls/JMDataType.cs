namespace JMControls
{
    /// <summary>
    /// JMTextBox 的输入类型：文本、日期类（Date 起四个）、数字类（DT_Number 起四个）
    /// </summary>
    public enum JMDataType
    {
        /// <summary>普通文本</summary>
        Text,
        Date,
        时间型,
        时间格式,
        ZTDate,
        DT_Number,
        Decimal,
        Money,
        数字含小数
    }
}
