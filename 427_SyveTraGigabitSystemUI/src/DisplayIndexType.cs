namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 监控状态表的列：UC_ErrInfo adds its columns in this order, so each value is also the
    /// column's index and the index into StaticValue.DisplayTypeStr.
    /// </summary>
    public enum DisplayIndexType
    {
        /// <summary>
        /// 发送卡DVI
        /// </summary>
        SenderDvi = 0,
        /// <summary>
        /// 接收卡状态
        /// </summary>
        SBStatus,
        /// <summary>
        /// 温度
        /// </summary>
        Temperature,
        /// <summary>
        /// 监控卡状态
        /// </summary>
        MCStatus,
        /// <summary>
        /// 湿度
        /// </summary>
        Humidity,
        /// <summary>
        /// 烟雾
        /// </summary>
        Smoke,
        /// <summary>
        /// 风扇
        /// </summary>
        Fan,
        /// <summary>
        /// 电源
        /// </summary>
        Power,
        /// <summary>
        /// 箱体状态(市电线路)
        /// </summary>
        RowLine,
        /// <summary>
        /// 箱门状态
        /// </summary>
        CabinetDoor,
        /// <summary>
        /// 智能模组
        /// </summary>
        SmartModule
    }
}
