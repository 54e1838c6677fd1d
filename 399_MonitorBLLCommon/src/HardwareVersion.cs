namespace Monitor.BLL.Common
{
    /// <summary>
    /// 监控卡硬件版本: the monitor-card hardware versions the monitor-card process (398) compares
    /// the card's first extension parameter with. The tree gives no version code (PLACEHOLDER,
    /// 0x3E00 block).
    /// </summary>
    public enum HardwareVersion
    {
        V2_2 = 0x3E40,
    }
}
