namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 芯片赋码库版本
    /// </summary>
    public enum LibVersion : byte
    {
        /// <summary>
        /// SM16259 的默认赋码库（其扩展属性说明：0 指定默认库，1 指定第二库）
        /// </summary>
        ChipLibVersion259 = 0,
    }
}
