using Monitor.BLL.Common;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏发送监控数据
    /// </summary>
    public class ScreenSenderMonitorMessage
    {
        /// <summary>
        /// 屏的地址
        /// </summary>
        public ScreenAddress Address { get; set; }

        /// <summary>
        /// 监控数据集合
        /// </summary>
        public ScreenSenderMonitor Monitor { get; set; }

        /// <summary>
        /// Parameterless constructor lets it be built with an object initializer or deserialized.
        /// </summary>
        public ScreenSenderMonitorMessage()
        {

        }
    }
}
