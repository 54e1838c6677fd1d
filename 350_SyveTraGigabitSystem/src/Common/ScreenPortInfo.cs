/*
 * Defines two copyable records for a screen's sender and port pair: ScreenPortAddrInfo, with the
 * scanner count, connection index range and the 18-bit and Clearview flags, and
 * ScreenPortAreaInfo, with the loaded area bounds and deviation offsets on that port. In both,
 * Clone creates a fresh instance and fills it through CopyTo, which copies every field and returns
 * false for null or another type.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScreenPortAddrInfo : ICloneable, ICopy
    {
        public byte SenderIndex;    //屏发送器索引  
        public byte PortIndex;      //屏端口索引    
        public int LoadScannerCount;    //屏启用扫描板数量
        public int MaxConnectIndex;     //终端附加功能，最大连接的索引
        public int MinConnectIndex;     //终端附加功能，最小连接的索引
        public bool CurIsOpen18Bit;     //是否启用18bit显示
        public bool CurIsOpenClearview;     //芯片特性设置-晶川技术状态字；
        /// <summary>
        /// Each new instance starts with its own ClearViewInfo.
        /// </summary>
        public ClearViewInfo ClearViewInfo = new ClearViewInfo();

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ScreenPortAddrInfo res = new ScreenPortAddrInfo();
            this.CopyTo(res);
            return res;
        }

        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ScreenPortAddrInfo))
            {
                return false;
            }

            ScreenPortAddrInfo dest = (ScreenPortAddrInfo)obj;
            dest.SenderIndex = this.SenderIndex;
            dest.PortIndex = this.PortIndex;
            dest.LoadScannerCount = this.LoadScannerCount;      //屏启用扫描板数量
            dest.MaxConnectIndex = this.MaxConnectIndex;
            dest.MinConnectIndex = this.MinConnectIndex;
            dest.CurIsOpen18Bit = this.CurIsOpen18Bit;
            dest.CurIsOpenClearview = this.CurIsOpenClearview;
            // The ClearViewInfo value is assigned as is, so if ClearViewInfo is a reference type
            // the source and destination share one object afterwards.
            dest.ClearViewInfo = this.ClearViewInfo;
            return true;
        }
    }

    [Serializable]
    public class ScreenPortAreaInfo : ICloneable, ICopy
    {
        public byte SenderIndex;    //屏发送器索引  
        public byte PortIndex;      //屏端口索引    
        /// <summary>
        /// DviIndex defaults to 1, unlike the other fields, so a fresh instance starts at 1 until
        /// CopyTo or a caller sets it.
        /// </summary>
        public byte DviIndex = 1;
        public int LoadMinX;    //屏在端口的X坐标
        public int LoadMinY;	  //屏在端口的Y坐标
        public int LoadMaxX;	//屏在端口的X坐标
        public int LoadMaxY;	//屏在端口的Y坐标
        public int DeviationX;  //VirtualMModeX最小值
        public int DeviationY;  //VirtualMModeY最小值

        /// <summary>
        /// 克隆方法
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            ScreenPortAreaInfo res = new ScreenPortAreaInfo();
            this.CopyTo(res);
            return res;
        }

        /// <summary>
        /// The null check comes before the type check; either failure returns false with the
        /// destination untouched.
        /// </summary>
        public bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ScreenPortAreaInfo))
            {
                return false;
            }

            ScreenPortAreaInfo dest = (ScreenPortAreaInfo)obj;
            // All nine fields are overwritten, DviIndex included, so a clone carries the source's
            // DviIndex, not the default of 1.
            dest.SenderIndex = SenderIndex;
            dest.PortIndex = PortIndex;
            dest.DviIndex = DviIndex;
            dest.LoadMinX = LoadMinX;
            dest.LoadMinY = LoadMinY;
            dest.LoadMaxX = LoadMaxX;
            dest.LoadMaxY = LoadMaxY;
            dest.DeviationX = DeviationX;
            dest.DeviationY = DeviationY;
            return true;
        }
    }
}
