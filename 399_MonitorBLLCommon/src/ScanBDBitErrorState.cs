/*
 * Receiving-card bit error item. BitCountValue carries the error count, total count, validity flag
 * and an error code. ScanBDBitErrorState wraps one such value with no rule attribute.
 */
using Monitor.Rule;

namespace Monitor.BLL.Common
{
    public class BitCountValue
    {
        /// <summary>
        /// Codes are listed by explicit value; no member is defined for 0x01.
        /// </summary>
        public enum ScanBDErrorCode
        {
            /// <summary>
            /// 正常
            /// </summary>
            Normal = 0x00,
            /// <summary>
            /// 设备未连接 线缆没有接好
            /// </summary>
            CableNotConected = 0x2,
            /// <summary>
            /// 没有DVI信号
            /// </summary>
            NoDviSignal = 0x03,
            /// <summary>
            /// 冗余模式下不支持DVI检测
            /// </summary>
            RedundantMode = 0x04,
        }
        /// <summary>
        /// 误码比
        /// </summary>
        public uint BitCount { get; set; }

        public bool IsValid { get; set; }


        public ulong TotleCount { get; set; }


        public ScanBDErrorCode ErrorCode { get; set; }
    }

    /// <summary>
    /// 接收卡误码值
    /// </summary>
    public class ScanBDBitErrorState : MonitorItem
    {
        public ScanBDBitErrorState()
            : base(SystemMonitorType.ScanBDErrorCode)
        { }

        /// <summary>
        /// Unlike the other items' values, this property has no rule attribute.
        /// </summary>
        public BitCountValue Value { get; set; }
    }
}
