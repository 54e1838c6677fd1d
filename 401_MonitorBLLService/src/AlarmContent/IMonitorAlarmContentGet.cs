/*
 * Contract that derives alarm content info from screen monitor data and reports success.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.AlarmContent
{
    interface IMonitorAlarmContentGet
    {
        bool AnalysisAlarmContentInfo(ScreenMonitorData monitor, out MonitorAlarmContentInfo info);
    }

}
