namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 发送卡屏配置空间记录的类型字节 (written for the build: the tree does not hold this enum; only
    /// the names its callers use), with the codes the newer screen-info reader
    /// (ScreenInfoAccessorNew) reads from the same records: 0x01 a screen layout, 0x03 a screen
    /// position, 0x05 the end of the records.
    /// </summary>
    public enum ScreenConfigStatus : byte
    {
        SccsCommon = 0x01,
        ScreenAreaMove = 0x03,
        ScreenFinished = 0x05,
    }
}
