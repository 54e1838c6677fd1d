namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 色温校正调节类型：自定义增益值或色温表。
    /// </summary>
    public enum ColorTempAdjustmentType
    {
        CustomValue,
        ColorTempTable
    }
}
