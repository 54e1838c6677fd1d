namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 命令码：监控服务与 LED 控制程序之间传递的命令。
    /// </summary>
    public enum CommandCode
    {
        Null = 0,
        BeginMonitor,
        StopMonitor,
        HeartBits,
        MonitorHeartBits,
        // The main program sends 47 as LCTExit as it closes (FormMain_FormClosing).
        LCTExit = 47,
        AsyncDeviceLogin = 6,
        AsyncDeviceLogOut,
        SystemUpdate,
        SystemDemoChange,
        SetDemoWorkingModeFromLCT,
        ViewMonitoringUI,
        ResetReadTime,
        StopDataAcquisition,
        ResumeDataAcquisition,
        StopMonitorDataSend,
        ResumeMonitorDataSend,
        StopMonitorXcenterData,
        StopSendMonitorDataCode,
        ResumeMonitorDataCode,
        MonitorDataToLCTCode,
        SendMonitorToLCTWorkMessage,
        ExportMonitorDataToLCT,
        OpenMonitorFunctionReplyCode,
        RefreshLedScreenConfigInfo,
        GetLEDScreenInfo,
        GetScreenBaseInfoList,
        GetScreenBaseInfoListCode,
        SendScreenBaseInfoListCode,
        ScreenBaseInfoListToLCT,
        GetHWConfigInfoListCode,
        SendHWConfigInfo,
        SendHWConfigInfoCode,
        SendHWConfigInfoListCode,
        SendAcquisitionConfigInfo,
        ScreenAcquisitionConfigSend,
        SendDataFromLED,
        GetRedundantStatePack_SendCard,
        GetRegisterPingBossMsg,
        SaveSNInPair,
        SaveAdjustConfig,
        GetBrightAdjustParam,
        SetManualBright,
        SetStartSmartBright,
        SetStopSmartBright,
        ConfigSmartBright,
        ConfigSmartBrightEnable,
        // Takes the 5 that LCTExit left; the codes around it keep their numbers.
        GetSmartLightConfigInfo = 5,
        Cmd_SetManualBrightInitValue = 48,
        Cmd_SetSmartBrightCode,
        Cmd_StartSmartAutoAdjustCode,
        Cmd_StopSmartAutoAdjustCode,
        GetQuickBrightList,
        SetQuickBrightList,
        RefreshQuickBrightList,
        QuickBrightListToLCT,
        SendColorTempListCode,
        UpdateColorTempTable,
        // The main program (061) tells the monitor it kills itself after a fault (text: the system's name); no code
        // in the tree (0x5840 block).
        KILLPROCESS = 0x5842
    }
}
