/*
 * Defines the fixed per-board information stored for a screen and the cache entry that wraps it,
 * with string keys that find either a whole screen or one board.
 */
using Monitor.Common;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService
{
    public class ScreenFixInfo
    {
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描板地址
        /// </summary>
        public Monitor.HWAccesser.Common.ScanBDReadAddressInfo ScanBDAddress
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描板参数
        /// </summary>
        public SyveTra.GigabitSystem.Common.ScanBoardProperty Property
        {
            get;
            set;
        }
    }

    internal class ScreenScanBDInfoCacheItem : CacheItem
    {
        public ScreenScanBDInfoCacheItem(ScreenFixInfo fixinfo)
        {
            FixInfo = fixinfo;
            // fixinfo, its Address and its ScanBDAddress.SrcRegionInfo are dereferenced here, so
            // none of them may be null.
            Key = GetKey(fixinfo.Address, fixinfo.ScanBDAddress);
        }

        public ScreenFixInfo FixInfo
        {
            get;
            set;
        }

        public static string GetStartWithKey(ScreenAddress address)
        {
            // Example: SN "A" with ScreenIndex 2 gives "A-2", which begins every per-board key of
            // that screen.
            return string.Format(@"{0}-{1}", address.SN, address.ScreenIndex);
        }
        public static string GetKey(ScreenAddress address, Monitor.HWAccesser.Common.ScanBDReadAddressInfo scanBDAddress)
        {
            // Example: with that screen and COM "COM3", sender 0, port 1 and connect 4, the key is
            // "A-2-ScanDBKey-COM3-0-1-4".
            return string.Format(@"{0}-{1}-ScanDBKey-{2}-{3}-{4}-{5}",
                address.SN,
                address.ScreenIndex,
                scanBDAddress.SrcRegionInfo.COM,
                scanBDAddress.SrcRegionInfo.SenderIndex,
                scanBDAddress.SrcRegionInfo.PortIndex,
                scanBDAddress.SrcRegionInfo.ConnectIndex);
        }
    }
}
