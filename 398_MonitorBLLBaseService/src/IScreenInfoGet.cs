using Monitor.BLL.Common;
using Monitor.HWAccesser;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 读取屏信息，只有读取后才能读取到数据
    /// </summary>
    public interface IScreenInfoGet
    {
        /// <summary>
        /// 获取原始的屏信息
        /// </summary>
        /// <returns></returns>
        IEnumerable<OriginalScreenInfo> GetOriginalScreens();
        /// <summary>
        /// 获取原始的屏信息
        /// </summary>
        /// <returns></returns>
        OriginalScreenInfo GetOriginalScreen(string com);

        /// <summary>
        /// 获取系统的屏信息
        /// </summary>
        /// <returns></returns>
        IEnumerable<SystemScreenInfo> GetSystemScreens();
        /// <summary>
        /// 获取系统的屏信息
        /// </summary>
        /// <returns></returns>
        IEnumerable<SystemScreenInfo> GetSystemScreens(string com);

        /// <summary>
        /// 获取系统的屏信息
        /// </summary>
        /// <returns></returns>
        SystemScreenInfo GetStstemScreen(ScreenAddress address);

        /// <summary>
        /// 获取系统的转接盒
        /// </summary>
        /// <returns></returns>
        IEnumerable<SystemRudeInfo> GetSystemRudes();
        /// <summary>
        /// 获取系统的转接盒
        /// </summary>
        /// <returns></returns>
        SystemRudeInfo GetSystemRude(string com);

        /// <summary>
        /// 获取屏的发送卡地址集合
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        SenderAddressCollection GetSystemSenderInfo(ScreenAddress address);

        /// <summary>
        /// 获取屏的读卡器地址集合
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        ScanBDReadAddressCollection GetSystemScanBDInfo(ScreenAddress address);

        /// <summary>
        /// 当配置发生改变
        /// </summary>
        event EventHandler<ScreenChangeEventArgs> OnScreenChange;

        /// <summary>
        /// 当配置发生改变
        /// </summary>
        event EventHandler<RudeConfigChangeEventArgs> OnRudeChange;
    }
}
