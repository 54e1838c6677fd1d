namespace Monitor.HWAccesser
{
    /// <summary>
    /// Values 0x00 to 0x02 are explicit, so existing values must keep their numbers when members
    /// are added.
    /// </summary>
    public enum SensorLocationType
    {
        /// <summary>
        /// 智能开关传感器点在每个接收卡上
        /// </summary>
        LightSensorOnSender = 0x00,

        /// <summary>
        /// 智能开关传感器点在第一张功能卡端口上
        /// </summary>
        LightSensorOnFuncCardInPort = 0x01,

        /// <summary>
        /// 智能开关智能控制器
        /// </summary>
        LightSensorOnComm = 0x02,
    }
}
