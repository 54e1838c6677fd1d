/*
 * Plain holders for the addresses a smart brightness service works with: senders, scan board read
 * addresses, the first scan board and the screen adjustment targets.
 */
using System.Collections.Generic;
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using Monitor.HWAccesser.Common.SmartBright;
using Monitor.BLL.BaseService;

namespace Monitor.BLL.BaseService.SmartBright
{
    public class SmartBrightServiceEnvironment
    {
        public SenderAddressCollection SystemSenderInfo
        {get;set;}
        public ScanBDReadAddressCollection SystemPortInfo
        {get;set;}

        public ScanBDReadRegionAddress FirstScanBD
        {get;set;}

        public ScreenAdjustEnvironment ScreenAdjustEnvironment
        { get; set; }
    }

    public class ScreenAdjustEnvironment
    {
        /// <summary>
        /// Off unless set; the target list has no default and stays null until assigned.
        /// </summary>
        public bool IsScreenAdjust=false;
        public List<ScreenAdjustAddress> ScreenAdjustAddresss { get; set; }
       
    }

    public class ScreenAdjustAddress
    {
        public SenderAddress SenderbroadcastAddress;
        public Dictionary<byte, List<byte>> SendPorts { get; set; }

    }
}
