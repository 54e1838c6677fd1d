using System;
using System.Collections.Generic;
using Nova.FuncCard.Files;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 一张多功能卡的自定义电源跳线表（各路的开关时间）；IsEnable 为 false 时不执行
    /// </summary>
    public class PowerCustomOperInfo : ICloneable
    {
        public FuncCardAddrInfo AddrInfo = new FuncCardAddrInfo();
        public bool IsEnable = false;
        public List<PowerWayOperInfo> WayOperInfList = new List<PowerWayOperInfo>();

        public PowerCustomOperInfo()
        {
        }

        public PowerCustomOperInfo(FuncCardAddrInfo addrInfo)
        {
            AddrInfo = addrInfo.Clone();
        }

        public object Clone()
        {
            PowerCustomOperInfo info = new PowerCustomOperInfo(AddrInfo);
            info.IsEnable = IsEnable;
            info.WayOperInfList = WayOperInfList.ConvertAll(w => w.Clone());
            return info;
        }
    }
}
