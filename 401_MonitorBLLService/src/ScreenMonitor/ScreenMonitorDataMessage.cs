/*
 * Wraps one screen's monitor data so it can be sent through the message hub as its own message
 * type.
 */
using Monitor.BLL.Common;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 屏监控数据
    /// </summary>
    public class ScreenMonitorDataMessage
    {
        public ScreenMonitorData Monitor { get; set; }

        public ScreenMonitorDataMessage()
        {

        }

    }
}
