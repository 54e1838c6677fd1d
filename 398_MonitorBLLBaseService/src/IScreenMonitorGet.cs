using Monitor.BLL.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 读取屏的状态值
    /// </summary>
    public interface IScreenMonitorGet
    {
        /// <summary>
        /// 屏整体状态
        /// </summary>
        /// <returns></returns>
        ScreenMonitorData GetMonitor();
        /// <summary>
        /// 获取当前屏的发送卡监控数据
        /// </summary>
        /// <returns></returns>
        List<ScreenSenderMonitor> GetSenderMonitors();
        /// <summary>
        /// 获取屏的读卡器状态
        /// </summary>
        /// <returns></returns>
        List<ScreenScanBDMonitor> GetScanBDMonitors();

        /// <summary>
        /// 完整一个屏的监控
        /// </summary>
        event EventHandler<ScreenMonitorEventArgs> OnScreenMonitorComplate;
        /// <summary>
        /// 一个屏个读卡器监控
        /// </summary>
        event EventHandler<OneScreenScanBDMonitorEventArgs> OnOneScanBDMonitorComplate;
        /// <summary>
        /// 一个屏个发送卡监控
        /// </summary>
        event EventHandler<OneScreenSenderMonitorEventArgs> OnOneSenderMonitorComplate;
    }
}
