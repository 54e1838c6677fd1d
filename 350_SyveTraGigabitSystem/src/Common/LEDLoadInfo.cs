using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Bundles what loading settings onto one screen needs: the display, the server proxy, the
    /// serial port name, and two HDR10 capability flags.
    /// </summary>
    public class LEDLoadInfo
    {
        /// <summary>
        /// 显示屏对象
        /// </summary>
        public ILEDDisplayInfo lEDDisplay { get; set; }
        /// <summary>
        /// 服务器对象
        /// </summary>
        public ILCTServerBaseProxy Server { get; set; }
        /// <summary>
        /// 串口字符串
        /// </summary>
        public string ComPort { get; set; }
        /// <summary>
        /// 是否支持HDR10扫描参数
        /// </summary>
        public bool SupportHDR10ScanGamma { get; set; }
        /// <summary>
        /// 是否支持HDR10用户个性化Gamma画面设置
        /// </summary>
        public bool SupportScanHDR10BitGamma { get; set; }

    }
}
