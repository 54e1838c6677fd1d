namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// SM16259 配置寄存器的数量
    /// </summary>
    public enum Chip259RegNum
    {
        /// <summary>
        /// The four register groups its extend property writes (first, second, third and the
        /// gray-enhance fourth group). No count is written anywhere in the tree.
        /// </summary>
        Chip259RegNumTBS = 4,
    }
}
