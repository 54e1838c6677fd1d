/*
 * Describes where each sender's ports take their image data. An outer byte-keyed map holds
 * OneDVIPortRegion objects, and each of those holds a byte-keyed map of SenderSingleDVIPortRegion
 * entries with start coordinates, size and scan-board count. Both constructors create their maps
 * empty, so a new object can take insertions at once.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class SingleDVISendersPortRegion : SendersPortRegionBase
    {

        #region 构造函数
        public SingleDVISendersPortRegion()
        {
            OneDVIPortRegionDic = new Dictionary<byte, OneDVIPortRegion>();//多有发送卡对应网口中扫描版在DVI中的宽高信息的集合
        }
        #endregion
        /// <summary>
        /// 所有发送卡网口带的图像信息
        /// </summary>
        public Dictionary<byte, OneDVIPortRegion> OneDVIPortRegionDic;
    }
    /// <summary>
    /// 一个DVI的图像信息
    /// </summary>
    public class OneDVIPortRegion
    {
        #region 构造函数
        /// <summary>
        /// A new object holds no entries until a helper fills it; the public field can still be
        /// replaced with null.
        /// </summary>
        public OneDVIPortRegion()
        {
            SenderSingleDVIPortRegionDic = new Dictionary<byte, SenderSingleDVIPortRegion>();
        }
        #endregion
        /// <summary>
        /// 发送卡网口带的扫描版在DVI中的宽高信息
        /// </summary>
        public Dictionary<byte, SenderSingleDVIPortRegion> SenderSingleDVIPortRegionDic;
    }

    /// <summary>
    /// 发送卡网口带的扫描版在DVI中的宽高信息
    /// </summary>
    public class SenderSingleDVIPortRegion
    {
        /// <summary>
        /// 发送卡网口开始接收数据的坐标x
        /// </summary>
        public ushort PortX;
        /// <summary>
        /// 发送卡网口开始接收数据的坐标y
        /// </summary>
        public ushort PortY;
        /// <summary>
        /// 发送卡网口带的扫描版在DVI中的宽
        /// </summary>
        public ushort PortWidth;
        /// <summary>
        /// 发送卡网口带的扫描版在DVI中的高
        /// </summary>
        public ushort PortHeight;
        /// <summary>
        /// 发送卡网口带的扫描版的数量
        /// </summary>
        public ushort ScanBDCount;
    }
}
