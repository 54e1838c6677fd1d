namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 接收卡监控读取项
    /// </summary>
    public enum ScanBDReadTypes
    {
        Scanner_Monitor,
        MonitorExCard_Monitor,
        MonitorExHub_Monitor,
        SmartModuel_Monitor,
        ScannerBackPowerWork,
        Scanner_MCUVersion,
        Scanner_FPGAVersion,
        ScanBDProperty,
        MonitorDaraSwap,
    }
}
