namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控状态窗口的显示类型 (the status window's views; not SyveTra.GigabitSystem.Common.MonitorDisplayType,
    /// whose numbers the shared views keep, so a type from the fault list casts to the same view; 10 and 11,
    /// external device and module temperature, have no view here). The second names are other versions'
    /// spellings of the same view.
    /// </summary>
    public enum MonitorDisplayType
    {
        /// <summary>接收卡状态</summary>
        SBStatus = 0,
        /// <summary>温度</summary>
        Temperature = 1,
        /// <summary>监控卡状态</summary>
        MCStatus = 2,
        /// <summary>湿度</summary>
        Humidity = 3,
        /// <summary>烟雾</summary>
        Smoke = 4,
        /// <summary>风扇</summary>
        Fan = 5,
        /// <summary>电源（监控卡及接收卡电压）</summary>
        Power = 6,
        /// <summary>箱体（行线）</summary>
        RowLine = 7,
        /// <summary>箱门状态（总开关）</summary>
        GeneralStatus = 8,
        /// <summary>发送卡DVI概况，画在屏体页上</summary>
        SenderDVI = 9,
        /// <summary>发送卡状态：发送卡面板代替屏体页</summary>
        SenderStatus = 12,

        /// <summary>The window's first view before any is chosen: the card status view it falls back to.</summary>
        SystemStatusType = SBStatus,
        StationStatusInfo = SBStatus,
        Temp = Temperature,
        TemperatureInfo = Temperature,
        MCInfo = MCStatus,
        Humi = Humidity,
        HumidityInfo = Humidity,
        SmokeInfo = Smoke,
        FanInfo = Fan,
        Vol = Power,
        PowerInfo = Power,
        RouteDetectionStatusInfo = RowLine,
        GeneralStatusInfo = GeneralStatus,
        SenderDviStatusType = SenderDVI,
        SenderDVISummaryInfo = SenderDVI,
        Sender = SenderStatus,
        SenderParamInfo = SenderStatus,
    }
}
