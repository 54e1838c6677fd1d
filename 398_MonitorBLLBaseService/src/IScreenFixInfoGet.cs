using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using SyveTra.GigabitSystem.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 读取屏固化信息
    /// </summary>
    public interface IScreenFixInfoGet
    {
        /// <summary>
        /// 获取某个屏的设置参数
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        ScreenFixInfo GetScreenDefineFixInfo(ScreenAddress address);

        /// <summary>
        /// 获取某个屏某个读卡器数据
        /// </summary>
        /// <param name="address"></param>
        /// <param name="scanAddress"></param>
        /// <returns></returns>
        ScreenFixInfo GetScreenScanBDFixInfo(ScreenAddress address, ScanBDReadAddressInfo scanAddress);

        /// <summary>
        /// 获取屏的芯片类型
        /// </summary>
        /// <param name="address"></param>
        /// <param name="chiptype"></param>
        /// <returns></returns>
        bool GetScreenChipType(ScreenAddress address, out ChipType chiptype);
    }
}
