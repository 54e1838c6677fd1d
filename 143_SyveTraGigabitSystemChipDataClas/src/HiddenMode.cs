namespace SyveTra.GigabitSystem.DataClass
{
    /// <summary>
    /// 消隐模式：ChipFM6047ExtendProperty.HiddenMode的一位(第二寄存器bit 8)
    /// </summary>
    public enum HiddenMode
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        SampleMode = 0,

        /// <summary>
        /// 增强模式
        /// </summary>
        EnhanceMode = 1,
    }
}
