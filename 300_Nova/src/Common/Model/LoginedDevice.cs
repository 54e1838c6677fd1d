namespace Common.Model
{
    /// <summary>
    /// 连接信息
    /// </summary>
    public class LoginedDevice
    {
        /// <summary>
        /// 设备SN
        /// </summary>
        public string SN { get; set; }

        /// <summary>
        /// 设备ModuleId
        /// </summary>
        public int ModuleId { get; set; }

        /// <summary>
        /// 设备IP
        /// </summary>
        public string Ip { get; set; }
    }
}
