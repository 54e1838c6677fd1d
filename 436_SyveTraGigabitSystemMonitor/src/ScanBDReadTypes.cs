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
        // Names the monitor services (398) use for these reads: smart-module, receiving-card, monitor-card, hub,
        // backup-power and version reads, the smart-module read and the plain module read of the old read list,
        // and the scan-board base info (its property).
        SmartParam = SmartModuel_Monitor,
        ScanBDSmartModel = SmartModuel_Monitor,
        ReceiveParam = Scanner_Monitor,
        EquipModule = Scanner_Monitor,
        ReceiveExCardParm = MonitorExCard_Monitor,
        HubState = MonitorExHub_Monitor,
        ReceiveBackPowerWork = ScannerBackPowerWork,
        MCUVersion = Scanner_MCUVersion,
        FpgaVersion = Scanner_FPGAVersion,
        ScanBDBaseInfo = ScanBDProperty,
        // Reads of the old read list (398) that the read engine has no item for; numbered apart (0x3E00 block).
        EquipNo = 0x3E20,
        EquipInfo = 0x3E21,
        EquipLight = 0x3E22,
        ScanBDAdvance = 0x3E23,
    }
}
