using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板地址：串口名、发送卡地址、网口地址、扫描板地址；IsBroadcast 表示广播地址
    /// </summary>
    public class ScannerInfo
    {
        /// <summary>
        /// 串口名称
        /// </summary>
        public string PortName { get; set; }
        /// <summary>
        /// 发送卡地址
        /// </summary>
        public byte SenderAddr { get; set; }
        /// <summary>
        /// 网口地址
        /// </summary>
        public byte PortAddr { get; set; }
        /// <summary>
        /// 扫描板地址
        /// </summary>
        public UInt16 ScanBoardAddr { get; set; }
        /// <summary>
        /// 是否广播
        /// </summary>
        public bool IsBroadcast { get; set; }
    }
}
