namespace Nova.Monitoring.UI.MonitorFromDisplay.UC_Config.UC_BrightnessConfig
{
    /// <summary>
    /// 光强检测配置状态
    /// </summary>
    public enum LightSensorConfigState
    {
        /// <summary>
        /// 配置成功
        /// </summary>
        OK_State,

        /// <summary>
        /// 未检测光敏传感器
        /// </summary>
        NoSensor_State,

        /// <summary>
        /// 光敏传感器没有映射关系
        /// </summary>
        NoMapping_State,
        
        /// <summary>
        /// 无效光敏传感器
        /// </summary>
        InvalidSensor_State,
    }
}
