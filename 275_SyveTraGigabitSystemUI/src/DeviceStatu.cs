namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 设备状态
    /// </summary>
    public class DeviceStatu
    {
        /// <summary>
        /// 串口名
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }
    }
}
