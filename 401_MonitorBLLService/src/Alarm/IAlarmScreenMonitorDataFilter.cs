/*
 * Contract for passing whole-screen, sender and scan-board monitor data through alarm judgement.
 * Each method returns the data the caller should use afterwards.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.Alarm
{
    public interface IAlarmScreenMonitorDataFilter
    {
         ScreenMonitorData FilteScreenMonitorData(ScreenMonitorData mdata);

       ScreenSenderMonitor FilterSenderMonitorData(ScreenAddress screenAddress, ScreenSenderMonitor sdata);

        ScreenScanBDMonitor FilterScanBDMonitorData(ScreenAddress screenAddress, ScreenScanBDMonitor sdata);

    }
}
