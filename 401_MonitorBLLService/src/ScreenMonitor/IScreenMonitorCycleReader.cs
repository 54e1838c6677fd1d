using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Notify;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏体周期读取任务
    /// </summary>
    interface IScreenMonitorCycleReader
    {
        ScreenMonitorReaderConfig ReaderConfig { get; set; }

        void InitReader(IScreenMonitorReader read, IScreenMonitorMessageNotify notify, ScreenMonitorReaderConfig config, SystemMonitorPeriodConfig periodConfig);

        void StopReader();
    }
}
