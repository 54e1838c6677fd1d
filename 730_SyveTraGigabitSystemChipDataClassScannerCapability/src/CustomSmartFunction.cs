namespace SyveTra.GigabitSystem.ChipDataClass.ScannerCapability
{
    /// <summary>
    /// 智能模式参数（ChipScannerConfigDataBase.GetSmartMode 的返回值）。
    /// </summary>
    public enum CustomSmartFunction : byte
    {
        /// <summary>
        /// 关闭智能模式：every chip in the tree sends 0 when smart mode is off.
        /// </summary>
        SMART16_DISABLE = 0x00,

        /// <summary>
        /// 开启智能模式。PLACEHOLDER: the tree gives no code for this chip; 1 is the value most
        /// chips send for smart mode.
        /// </summary>
        SMART16_ENABLE = 0x01,
    }
}
