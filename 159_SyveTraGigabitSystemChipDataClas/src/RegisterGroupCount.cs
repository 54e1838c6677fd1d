namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 寄存器(阻燃)的组数(参数表491)
    /// </summary>
    public enum RegisterGroupCount : byte
    {
        /// <summary>
        /// 一拖四: 2, after the HX8932 auto-set comment (0 一拖二 1 一拖三 2 一拖四 3 一拖八)
        /// </summary>
        FourGroupCount = 2,
    }
}
