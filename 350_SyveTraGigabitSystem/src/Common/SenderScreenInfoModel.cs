/*
 * Models sender addressing for a screen: one address entry extended with a serial port name and a
 * batch-send flag, and a port holding a list of address entries.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 点对点发送卡信息
    /// </summary>
    public class SenderAddrInfo : ScreenSenderAddrInfo
    {
        /// <summary>串口名 </summary>
        public string Commport { get; set; }
        /// <summary>
        /// 是否是批量下发
        /// </summary>
        public bool IsBroadcastSend { get; set; }
    }
    public class ScreenSenderInfo
    {
        public string Commport { get; set; }
        public List<ScreenSenderAddrInfo> ScreenSenderAddrInfoList { get; set; }
       
    }
}
