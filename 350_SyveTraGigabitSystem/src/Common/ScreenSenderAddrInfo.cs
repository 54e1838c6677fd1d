/*
 * Defines sender-level records: ScreenSenderAddrInfo with a sender index and scanner count,
 * SenderAddrInfo extending it with Commport and IsBroadcastSend, ScreenSenderInfo grouping a list
 * of them under one Commport, and ScreenSenderPortAddrInfo adding a port index. The two copyable
 * types clone by creating a new instance and filling it through CopyTo.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Common
{
    public class ScreenSenderAddrInfo:ICloneable,ICopy
    {
        public byte SenderIndex;    //屏发送器索引
        public int LoadScannerCount;    //屏启用扫描板数量

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ScreenSenderAddrInfo res = new ScreenSenderAddrInfo();
            this.CopyTo(res);
            return res;
        }

        /// <summary>
        /// Rejects null or any non-ScreenSenderAddrInfo with false; a SenderAddrInfo passes the
        /// type check but only its base fields are written.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (!(obj is ScreenSenderAddrInfo))
            {
                return false;
            }

            ScreenSenderAddrInfo dest = (ScreenSenderAddrInfo)obj;
            dest.SenderIndex = this.SenderIndex;
            dest.LoadScannerCount = this.LoadScannerCount;
            return true;
        }
    }

    /// <summary>
    /// Clone and CopyTo are inherited unchanged, so cloning a SenderAddrInfo yields a plain
    /// ScreenSenderAddrInfo without Commport or IsBroadcastSend.
    /// </summary>
    public class SenderAddrInfo: ScreenSenderAddrInfo
    {
        public String Commport { get; set; }
        public bool IsBroadcastSend { get; set; }
    }

    public class ScreenSenderInfo
    {
        public String Commport { get; set; }
        public List<ScreenSenderAddrInfo> ScreenSenderAddrInfoList { get; set; }
    }
    
    public class ScreenSenderPortAddrInfo:ICloneable,ICopy
    {
        public byte SenderIndex;    //屏发送器索引
        public int LoadScannerCount;     //端口扫描板总数
        public byte PortIndex;      //屏端口索引

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ScreenSenderPortAddrInfo res = new ScreenSenderPortAddrInfo();
            this.CopyTo(res);
            return res;
        }

        public bool CopyTo(object obj)
        {
            if (!(obj is ScreenSenderPortAddrInfo))
            {
                return false;
            }

            ScreenSenderPortAddrInfo dest = (ScreenSenderPortAddrInfo)obj;
            dest.SenderIndex = this.SenderIndex;
            dest.LoadScannerCount = this.LoadScannerCount;
            dest.PortIndex = this.PortIndex;
            return true;
        }
    }
}
