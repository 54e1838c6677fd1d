namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 寄存器(阻燃)控制方式选择(参数表490)
    /// </summary>
    public enum RegisterConfigType : byte
    {
        /// <summary>
        /// 四组. PLACEHOLDER: the tree gives no code for it (other chips write 1 or 5); 4 after the name
        /// </summary>
        FourGroup = 4,
    }
}
