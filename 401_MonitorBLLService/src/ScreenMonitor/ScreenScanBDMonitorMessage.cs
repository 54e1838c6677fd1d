using Monitor.BLL.Common;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏扫变监控数据
    /// </summary>
    public class ScreenScanBDMonitorMessage
    {
        /// <summary>
        /// 屏的地址
        /// </summary>
        public ScreenAddress Address { get; set; }

        /// <summary>
        /// 监控集合类
        /// </summary>
        public ScreenScanBDMonitor Monitor { get; set; }

        /// <summary>
        /// Parameterless constructor lets it be built with an object initializer or deserialized.
        /// </summary>
        public ScreenScanBDMonitorMessage()
        {

        }
    }
}
