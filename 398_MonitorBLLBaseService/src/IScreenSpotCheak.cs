using Monitor.BLL.Common;
using System;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 实现点检
    /// </summary>
    public interface IScreenSpotCheak
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        bool InitCheak(ScreenAddress address);
        /// <summary>
        /// 点检屏
        /// </summary>
        /// <returns></returns>
        bool CheakScreen();

        //事件
        /// <summary>
        /// 启动屏点检
        /// </summary>
        event EventHandler<ScreenCheakStartEventArgs> OnScreenCheakStart;
        /// <summary>
        /// 全部完成
        /// </summary>
        event EventHandler<ScreenCheakComplateEventArgs> OnScreenCheakComplate;
        /// <summary>
        /// 完成某个读卡器
        /// </summary>
        event EventHandler<ScreenScanBDCheakComplateEventArgs> OnScreenScanBDCheakComplate;
    }
}
