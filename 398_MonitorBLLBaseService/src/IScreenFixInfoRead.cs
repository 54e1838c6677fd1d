using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 读取屏固化信息
    /// </summary>
    public interface IScreenFixInfoRead
    {
        /// <summary>
        /// 设置超时时间
        /// </summary>
        /// <param name="timeout"></param>
        void SetTimeOutSec(int timeout);

        /// <summary>
        /// 读全屏设置下屏参数
        /// </summary>
        void ReadALLScreenDefineFixInfos();

        /// <summary>
        /// 清除缓存
        /// </summary>
        void ClearALLScreenFixInfoCache();

        /// <summary>
        /// 读取某个屏
        /// </summary>
        /// <param name="address"></param>
        void ReadScreenDefineFixInfo(ScreenAddress address);

        /// <summary>
        /// 清除缓存
        /// </summary>
        void ClearScreenFixInfoCache(ScreenAddress address);

        /// <summary>
        /// 读取某个屏连接下特定的读卡器
        /// </summary>
        /// <param name="address"></param>
        /// <param name="scanbdAddress"></param>
        void ReadScreenScanBDFixInfo(ScreenAddress address, ScanBDReadAddressInfo scanbdAddress);
    }
}
