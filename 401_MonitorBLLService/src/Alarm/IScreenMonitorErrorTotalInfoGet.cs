/*
 * Contract that analyses screen monitor data into error totals or fault totals. Each method
 * returns whether a result was produced through its out parameter.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Alarm
{
    interface IScreenMonitorErrorTotalInfoGet
    {
        bool AnalysisScreenMonitor(ScreenMonitorData data, out ScreenMonitorErrorTotalInfo totalInfo);

        bool AnalysisScreenFaultMonitor(ScreenMonitorData monitor, out ScreenMonitorFaultTotalInfo faultTotalInfo);
    }
}
