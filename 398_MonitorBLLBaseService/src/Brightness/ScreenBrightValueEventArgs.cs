using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System;

namespace Monitor.BLL.BaseService.Brightness
{
    /// <summary>
    /// 当前屏亮度
    /// </summary>
    public class ScreenBrightValueEventArgs : EventArgs
    {
        /// <summary>
        /// 屏地址
        /// </summary>
        public ScreenAddress Address { get;  set; }
        /// <summary>
        /// 属于哪一个asn读卡器
        /// </summary>
        public ScanBDReadAddressInfo AddressInfo { get; set; }
        /// <summary>
        /// 是否读取成功
        /// </summary>
        public bool IsSucess { get;  set; }
        /// <summary>
        /// 屏亮度百分比，0-100
        /// </summary>
        public int BrightValue { get;  set; }
    }
}
