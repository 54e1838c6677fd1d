namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Only SBStatus is explicit, so the rest count on from 0: GeneralSwitch is 8, SenderDVI 9,
    /// MuduleTemperature 11. Add new members only at the end.
    /// </summary>
    public enum MonitorDisplayType
    {
        /// <summary>
        /// 扫描卡状态
        /// </summary>
        SBStatus = 0,
        /// <summary>
        /// 温度显示
        /// </summary>
        Temperature,
        /// <summary>
        /// 主控板状态
        /// </summary>
        MCStatus,
        /// <summary>
        /// 湿度
        /// </summary>
        Humidity,
        /// <summary>
        /// 烟雾浓度
        /// </summary>
        Smoke,
        /// <summary>
        /// 风扇状态
        /// </summary>
        Fan,
        /// <summary>
        /// 电源状态
        /// </summary>
        Power,
        /// <summary>
        /// 行线
        /// </summary>
        RowLine,
        /// <summary>
        /// 总开关
        /// </summary>
        GeneralSwitch,

        SenderDVI,
        ExternalDevice,
        MuduleTemperature
    }
}
