using Monitor.BLL.Common;
using System;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 屏监控读取接口
    /// </summary>
    public interface IScreenMonitorReader : IDisposable
    {
        /// <summary>
        /// 获取当前屏地址；如果返回null表示不合法的屏
        /// </summary>
        /// <returns></returns>
        ScreenAddress CurrentAddress { get; }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        bool InitReader(ScreenMonitorServiceConfig config);
        /// <summary>
        /// 开始
        /// </summary>
        /// <returns></returns>
        bool ReadMonitor();
        /// <summary>
        /// 停止
        /// </summary>
        /// <returns></returns>
        bool StopRead();
        /// <summary>
        /// 开始启动监控
        /// </summary>
        event EventHandler<ScreenMonitorStartReadEventArgs> OnStartRead;
        /// <summary>
        /// 一组监控完成后触发
        /// </summary>
        event EventHandler<ScreenMonitorReadItemEventArgs> OnReadItemComplate;
        /// <summary>
        /// 将要监控一组硬件信息
        /// </summary>
        event EventHandler<ScreenMonitorReadItemEventArgs> OnReadItemStart;
        /// <summary>
        /// 完成全部监控后
        /// </summary>
        event EventHandler<ScreenMonitorReadComplateEventArgs> OnReadComplate;
    }
}
