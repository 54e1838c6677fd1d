namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 普通驱动IC使用的时钟方式 (ScanBoardProperty.DrivedDclkMode; written for the build: the ICND3069 auto-set
    /// (329) sets the automatic mode. The tree gives no code; the other chips write 0 or 1 here, and the
    /// automatic mode takes 0: placeholder).
    /// </summary>
    public enum DrivedDCLKModeType : byte
    {
        DCLK_MODE_AUTO = 0,
    }
}
