/*
 * Describes one sender-card port: GetScreenPortAddrInfo in the complex-screen class fills
 * SenderIndex, PortIndex, LoadScannerCount and the ConnectIndex range, and the sender-level
 * methods read LoadScannerCount. The 18-bit and ClearView flags and ClearViewInfo travel with it
 * through CopyTo, which Clone uses.
 */
using System;

using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScreenPortAddrInfo : System.ICloneable, ICopy
    {
        /// <summary>  发送卡索引号
        /// </summary>
        public byte SenderIndex = 0;

        /// <summary> 
        /// 通讯端口索引号
        /// </summary>
        public byte PortIndex = 0;

        /// <summary> 
        /// 扫描卡加载数量
        /// </summary>
        public int LoadScannerCount = 0;

        /// <summary> 
        /// 最大扫描卡连接索引
        /// </summary>
        public int MaxConnectIndex = 0;

        /// <summary> 
        /// 最小扫描卡连接索引
        /// </summary>
        public int MinConnectIndex = 0;

        /// <summary>
        /// 当前18比特灰度变换开关
        /// </summary>
        public bool CurIsOpen18Bit = false;

        public bool CurIsOpenClearview = false;

        /// <summary>
        /// ClearView信息
        /// </summary>
        public ClearViewInfo ClearViewInfo = new ClearViewInfo();

        /// <summary>
        /// 默认构造
        /// </summary>
        public ScreenPortAddrInfo()
        {

        }
    

        /// <summary>
        /// Builds a default instance and lets CopyTo fill every field, so fields added later need
        /// to be copied in CopyTo for clones to carry them.
        /// </summary>
        public object Clone()
        {
            ScreenPortAddrInfo newInfo = new ScreenPortAddrInfo();

            CopyTo(newInfo);

            return newInfo;
        }

        public bool CopyTo(object obj)
        {
            // Leaves the target untouched and returns false when it is null or not a
            // ScreenPortAddrInfo; otherwise copies every field and returns true.
            if (obj == null) return false;

            if (!(obj is ScreenPortAddrInfo)) return false;

            ScreenPortAddrInfo desObj = (ScreenPortAddrInfo)obj;

            desObj.SenderIndex = this.SenderIndex;
            desObj.PortIndex = this.PortIndex;
            desObj.LoadScannerCount = this.LoadScannerCount;

            desObj.MaxConnectIndex = this.MaxConnectIndex;
            desObj.MinConnectIndex = this.MinConnectIndex;
            desObj.CurIsOpen18Bit = this.CurIsOpen18Bit;
            desObj.CurIsOpenClearview = this.CurIsOpenClearview;
            // Assigns the same ClearViewInfo value held by this instance rather than building a
            // new one.
            desObj.ClearViewInfo = this.ClearViewInfo;
            return true;
        }
    }
}
