/*
 * Pairs the sender-card and scan-card HDR parameter objects. Both properties stay null until
 * assigned.
 */
namespace SyveTra.GigabitSystem.Common
{
    public class HDRUIParameter
    {
        /// <summary>
        /// 发送卡HDR相关参数
        /// </summary>
        public HDRSenderParameter HDRSenderParam { get; set; }
        /// <summary>
        /// 扫描卡HDR相关参数
        /// </summary>
        public HDRScanParameter HDRScanParam { get; set; }
    }
}
