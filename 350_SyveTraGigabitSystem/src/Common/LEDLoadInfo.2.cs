using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// LED 加载信息
    /// </summary>
    public class LEDLoadInfo
    {
        /// <summary>
	    /// 屏基本信息
	    /// </summary>
	    public ILEDDisplayInfo lEDDisplay { get; set; }
        /// <summary>
        /// Server
        /// </summary>
        public ILCTServerBaseProxy Server { get; set; }

        /// <summary>
        /// ComPort
        /// </summary>
        public string ComPort { get; set; }
        /// <summary>
        /// HDR扫描参数
        /// </summary>
        public bool SupportHDR10ScanGamma { get; set; } = false;
        /// <summary>
        /// 支持HDR10模式的10bit系数扫描
        /// </summary>
        public bool SupportScanHDR10BitGamma { get; set; } = false;
    }
}
