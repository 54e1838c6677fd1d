namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// gamma校正调节类型：固定gamma值或自定义gamma表。
    /// </summary>
    public enum GammaAdjustmentType
    {
        FixeledValue,
        CustomValue
    }
}
