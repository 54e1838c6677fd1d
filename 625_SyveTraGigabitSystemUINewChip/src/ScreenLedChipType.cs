namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 屏体驱动芯片的芯片代码（自动设置页面以此构造ChipType）
    /// </summary>
    public enum ScreenLedChipType
    {
        /// <summary>
        /// TA8028（芯片代码301，同ChipTA8028Info.ChipType）
        /// </summary>
        TA8028 = 301,
    }
}
