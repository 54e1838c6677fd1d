namespace Nova.Monitoring.ColudSupport
{
    /// <summary>
    /// 传输（命令）类型 (written for the build: the tree gives these names no numbers; they are
    /// numbered from 0x3600).
    /// </summary>
    public enum TransferType
    {
        M3_DataTransferModeCmd = 0x3600,
        UpdateLedMonitoringConfigInfo = 0x3601,
        M3_AfterOpenDevice = 0x3602,
        M3_AfterCloseDevice = 0x3603,
        M3_SendSynAdjust = 0x3604,
        M3_MonitorStopNotify = 0x3605,
        M3_MonitorRenumeNotify = 0x3606,
        M3_StopMonitorDataSend = 0x3607,
        M3_ResumeMonitorDataSend = 0x3608,
        M3_EnableSmartBrightness = 0x3609,
        M3_COMFindSN = 0x360A,
        M3_FirstInitialize = 0x360B,
        M3_SystemDemoChange = 0x360C,
        Transer_SendUpdateCfgFileRes = 0x360D
    }
}
