using System;
using SyveTra.CorrectionProtocol;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// 发送卡的硬件信息
    /// </summary>
    public class SenderHWScreenParam
    {
        /// <summary>
        /// Serial port and sending-card index that together address the card.
        /// </summary>
        public string ComPort { get; set; }
        public byte senderIndex { get; set; }
        /// <summary>
        /// 图形样式
        /// </summary>
        public DisplayPatternType PatternType { get; set; }
        /// <summary>
        /// 点屏幕数据
        /// </summary>
        public Byte[] DotScreenData { get; set; }
        /// <summary>
        /// 块屏幕数据
        /// </summary>
        public Byte[] BlockScreenData { get; set; }
        /// <summary>
        /// 棋盘格屏幕数据
        /// </summary>
        public Byte[] ChessboardScreenData { get; set; }
       
    }
}
