using SyveTra.GigabitSystem.Monitor;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// Reader for the receiving cards; it must be initialised again after each configuration change
    /// before reading starts.
    /// </summary>
    public interface IScanBDRead: IDisposable
    {
        /// <summary>
        /// init，每次更新配置后必须运行
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        bool InitService(HWStatusMonitorConfiguration config);

        /// <summary>
        /// 设置Sender连接端口信息
        /// </summary>
        /// <param name="portLinks"></param>
        /// <returns></returns>
        bool SetSenderPortLinks(Dictionary<string, Dictionary<byte, Dictionary<byte, byte>>> portLinks);

        /// <summary>
        /// 启动监控异步
        /// </summary>
        /// <returns></returns>
        bool ReadMonitor();

        /// <summary>
        /// 停止监控
        /// </summary>
        /// <returns></returns>
        bool StopRead();

        /// <summary>
        /// 将要读取一组读卡器的所有数据
        /// </summary>
        event EventHandler<ALLScanBDStartEventArgs> OnALLScanBDStartRead;
        /// <summary>
        /// 将要读取一个读卡器数据
        /// </summary>
        event EventHandler<OneScanBDStartEventArgs> OnOneScanBDStartRead;
        /// <summary>
        /// 完成单个卡监控事件
        /// </summary>
        event EventHandler<OneScanBDComplateEventArgs> OnOneScanBdMonitorComplate;
       /// <summary>
       /// 完成单组扫描监控事件
       /// </summary>
        event EventHandler<ALLScanBDComplateEventArgs> OnALLScanBDMonitorComplate;
    }
}
