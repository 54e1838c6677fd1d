using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 监控类型
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SystemMonitorType
    {
        /// <summary>
        /// 发送卡电压
        /// </summary>
        SenderVoltage,
        /// <summary>
        /// 发送卡温度
        /// </summary>
        SenderTemperature,
        /// <summary>
        /// 发送风扇转速
        /// </summary>
        SenderFanSpeed,
        /// <summary>
        /// DVI口状态
        /// </summary>
        SenderDVIState,
        /// <summary>
        /// Port口连接状态
        /// </summary>
        SenderPortLinkState,
        /// <summary>
        /// Port口数据冗余状态
        /// </summary>
        SenderPortReduState,
        /// <summary>
        /// 发送卡工作状态
        /// </summary>
        SenderWorkStatus,
        /// <summary>
        /// 发送卡硬件版本
        /// </summary>
        SenderHardwareVersion,
        /// <summary>
        /// 扫描板工作电压
        /// </summary>
        ScanBDVoltage,
        /// <summary>
        /// 扫描板箱体温度
        /// </summary>
        ScanBDTemperature,
        /// <summary>
        /// 扫描板箱体湿度
        /// </summary>
        ScanBDHumidity,
        /// <summary>
        /// 扫描板亮度
        /// </summary>
        Brightness,
        /// <summary>
        /// 扫描板工作状态
        /// </summary>
        ScanBDWorkStatus,
        /// <summary>
        /// 扫描板软硬件版本
        /// </summary>
        ScanBDVersion,
        /// <summary>
        /// 扫描板后备电源工作状态
        /// </summary>
        ScanBDBackPower,
        /// <summary>
        /// 扫描板子模块工作状态
        /// </summary>
        ScanBDSubWorkState,
        /// <summary>
        /// 扫描板错误代码
        /// </summary>
        ScanBDErrorCode,
        /// <summary>
        /// 扫描盒/模组点检(箱体点检)
        /// </summary>
        ScanBDSpotCheak,

        /// <summary>
        /// 监控板卡工作状态
        /// </summary>
        MonitorExCardWorkStatus,
       
        /// <summary>
        /// 监控HUB板工作状态
        /// </summary>
        MonitorHubWorkStatus,

        /// <summary>
        /// 门禁状态
        /// </summary>
        DoorStatus,

        /// <summary>
        /// 风扇转速
        /// </summary>
        FanSpeed,

        /// <summary>
        /// 烟雾
        /// </summary>
        Smoke,

        /// <summary>
        /// 监控板卡flat线连接状态
        /// </summary>
        MonitorExCardFlatCableStatus,

        /// <summary>
        /// 监控板电压
        /// </summary>
        MonitorExCardVoltage,

        /// <summary>
        /// 监控板温度
        /// </summary>
        MonitorExCardTemperature,

        /// <summary>
        /// 监控板湿度
        /// </summary>
        MonitorExCardHumidity,

        /// <summary>
        /// 监控板电压：显示屏电源监测电压
        /// </summary>
        MonitorExCardMonitorVoltage,

        /// <summary>
        /// 智能控制器工作状态
        /// </summary>
        SmartModelWorkState,

        /// <summary>
        /// 智能控制器电压
        /// </summary>
        SmartModelVoltage,

        /// <summary>
        /// 智能控制器温度
        /// </summary>
        SmartModelTemperature,

        /// <summary>
        /// 智能控制器湿度
        /// </summary>
        SmartModelHumidity,

        /// <summary>
        /// 智能控制器工作时间
        /// </summary>
        SmartModelWorkTime,

        /// <summary>
        /// 智能控制器flat线连接状态
        /// </summary>
        SmartModelFlatCableStatus,

        /// <summary>
        /// 环境光亮度信息
        /// </summary>
        EnvironmentBrightness,

        /// <summary>
        /// 计算机状态
        /// </summary>
        ComputeStatus,
        // Monitor types of the scan-board read list (398) that no member here names; numbered apart (0x3E00 block).
        EquipNo = 0x3E10,
        EquipInfo = 0x3E11,
        EquipLight = 0x3E12,
        ScanBDInfo = 0x3E13,
        SendMonitor = 0x3E14,
        SendPower = 0x3E15,
        DCurrentAdjust = 0x3E16,
        // Names the alarm services (401) use for the sender, scan-board and smart-module items
        // (Voltage/WorkVoltage and Temperature: the items' shared template keys).
        Voltage = SenderVoltage,
        WorkVoltage = SenderVoltage,
        Temperature = SenderTemperature,
        DVI = SenderDVIState,
        DVIState = SenderDVIState,
        PortLink = SenderPortLinkState,
        PortSlave = SenderPortReduState,
        PortRude = SenderPortReduState,
        WorkState = SenderWorkStatus,
        ScanBDWorkState = ScanBDWorkStatus,
        ScanBDBPVoltage = ScanBDVoltage,
        ScanBDWorkTemperature = ScanBDTemperature,
        ScanBDBackPowerState = ScanBDBackPower,
        ScanBDBrightness = Brightness,
        ModuleInputVoltage = SmartModelVoltage,
        ModuleWorkStates = SmartModelWorkState,
        ModuleTemperature = SmartModelTemperature,
        // Scan-board and monitor-card items the alarm statistics (401) list without code in the tree (0x4A00 block).
        ScanBDPortLink = 0x4A01,
        ScanBDPortSlave = 0x4A02,
        ScanBDWorkTimes = 0x4A03,
        ScanBDHybridTemperature = 0x4A04,
        ScanBDBrightnessAdjust = 0x4A05,
        ExCardMinut = 0x4A06,
        ExCardTemperatureDriveU1 = 0x4A07,
        ExCardTemperatureDriveU2 = 0x4A08,
        ExCardTemperatureAmbient = 0x4A09,
        ExCardTemperatureOptoCoupler = 0x4A0A,
        ExCardBrightness = 0x4A0B,
        ExCardDimmingValue = 0x4A0C,
        ExCardContrast = 0x4A0D,
        ExCardBrightnessState = 0x4A0E,
        // The LCT's monitor types that 400's summary for the LCT (LCTMainMonitorDataHelper) switches on:
        // second names where the item is the same, the rest without code in the tree (0x4D00 block).
        Sender = SenderDVIState,
        Humidity = ScanBDHumidity,
        ScanBDState = ScanBDWorkStatus,
        ScanCardLinkStatus = ScanBDPortLink,
        BackupPower = ScanBDBackPower,
        ManageCardTemperature = MonitorExCardTemperature,
        MonitoringCardExtendVoltage = MonitorExCardVoltage,
        None = 0x4D01,
        FanConnect = 0x4D02,
        ReceiveCard = 0x4D03,
        PowerCheckLed = 0x4D04,
        HubReceiveCard = 0x4D05,
        HubLineReceiveCard = 0x4D06,
        ScanChipHType = 0x4D07,
        DataCheckLed = 0x4D08,
        ClockCheckLed = 0x4D09,
        ScanBoardCheckLed = 0x4D0A,
        HubManageCardTemperature = 0x4D0B,
        RtcCheckLed = 0x4D0C,
        ExtendPortTemperature = 0x4D0D,
        BankVoltage = 0x4D0E,
        ManageCardHighCurrent = 0x4D0F,
        ManageCardLowCurrent = 0x4D10,
        MonitoringCardExtendCurrent = 0x4D11,
        VoltageOne = 0x4D12,
        VoltageTwo = 0x4D13,
        VoltageThree = 0x4D14,
        VoltageFour = 0x4D15,
        TemperatureExternalProbe = 0x4D16,
        HumitureSensor = 0x4D17,
        ScanBoardFger = 0x4D18,
        IcChipStatus = 0x4D19,
        // The monitoring views' (414) names: second names where the item is the same,
        // the rest without code in the tree (0x4E00 block).
        MonitorCard = MonitorExCardWorkStatus,
        RcvMonitorCard = MonitorExCardWorkStatus,
        ScanBDMonitorCard = MonitorExCardWorkStatus,
        MonitorHub = MonitorHubWorkStatus,
        MonitorHUBWorkStatus = MonitorHubWorkStatus,
        SmartModule = SmartModelWorkState,
        SmartModelWorkStatus = SmartModelWorkState,
        SmartModuleVoltage = SmartModelVoltage,
        SmartModuleTemperature = SmartModelTemperature,
        SmartRLine = SmartModelFlatCableStatus,
        MonitorExCardFlatCable = MonitorExCardFlatCableStatus,
        MonitorExCardWorkVoltage = MonitorExCardVoltage,
        BoxDoorSensor = DoorStatus,
        RcvDoorStatus = DoorStatus,
        SmokeSensor = Smoke,
        SmokeStatus = Smoke,
        ScanBDSmoke = Smoke,
        RcvSmog = Smoke,
        RcvFanSpeed = FanSpeed,
        FanSpeedStatus = FanSpeed,
        RcvTemperature = ScanBDTemperature,
        RcvVoltage = ScanBDVoltage,
        ScanBDWorkVoltage = ScanBDVoltage,
        RcvWorkStatus = ScanBDWorkStatus,
        ReciveCardStatus = ScanBDWorkStatus,
        RcvBackupPower = ScanBDBackPower,
        RcvHumity = ScanBDHumidity,
        ScanBDDumidity = ScanBDHumidity,
        RcvLightSpotTest = ScanBDSpotCheak,
        ScanBDSubWorkStatus = ScanBDSubWorkState,
        ScanBDFirmwareVersion = ScanBDVersion,
        SdrVoltage = SenderVoltage,
        SdrTemperature = SenderTemperature,
        SdrFan = SenderFanSpeed,
        MainDVIstate = SenderDVIState,
        SdrSignal = SenderDVIState,
        MainNetPortLinkStatus = SenderPortLinkState,
        SdrPort = SenderPortLinkState,
        SenderRedundancyStatus = SenderPortReduState,
        MainHardVersion = SenderHardwareVersion,
        MduVoltage = SmartModelVoltage,
        MduWorkTime = SmartModelWorkTime,
        ApuCabinetTemperature = 0x4E20,
        BoxHumiture = 0x4E21,
        BoxPowerCount = 0x4E22,
        BoxPowerVoltage = 0x4E23,
        BoxTemperature = 0x4E24,
        CabinetDetect = 0x4E25,
        DimmingMode = 0x4E26,
        FanCount = 0x4E27,
        FansExceptionsCount = 0x4E28,
        LampTemperature = 0x4E29,
        MainBoardVoltage = 0x4E2A,
        MduBrightness = 0x4E2B,
        MduHasOneOpenErrorByte = 0x4E2C,
        MduModuleCount = 0x4E2D,
        MduOutPortTemperature = 0x4E2E,
        MduOutPortVoltage = 0x4E2F,
        MduPortTestSendAndReceiveInfo = 0x4E30,
        ModelCheck = 0x4E31,
        ModuleAD = 0x4E32,
        ModuleTemperatureII = 0x4E33,
        ModuleWindingTemperature = 0x4E34,
        MonitorExCardMouduleTemperature = 0x4E35,
        MonitorExCardMouduleWorkTime = 0x4E36,
        OutputPower = 0x4E37,
        Power = 0x4E38,
        PowerCount = 0x4E39,
        RcvAlarmInfomation = 0x4E3A,
        RcvBackupRcvCard = 0x4E3B,
        RcvBitErrorRate = 0x4E3C,
        RcvBlueStrip = 0x4E3D,
        RcvLoop = 0x4E3E,
        RcvMainParam = 0x4E3F,
        RcvPower = 0x4E40,
        RcvPowerVoltage = 0x4E41,
        RcvTemperature_HD = 0x4E42,
        ReservedLine = 0x4E43,
        RevCountI = 0x4E44,
        ScanBDBitErrorState = 0x4E45,
        SdrCTI = 0x4E46,
        SdrChip = 0x4E47,
        SdrLoop = 0x4E48,
        // The configure views' (413) hardware items, no code in the tree (0x4F00 block).
        Const_MonitorCard = 0x4F00,
        Const_Fan = 0x4F01,
        Const_Network = 0x4F02,
        Const_ExternalFanTray = 0x4F03,
        PowerSupplyArray = 0x4F04,
        FanArray = 0x4F05,
        SwitchTopology = 0x4F06,
        FloorSet = 0x4F07,
    }
}
