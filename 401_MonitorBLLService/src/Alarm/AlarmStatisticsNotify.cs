/*
 * Relays alarm statistics and common notices to the message hub taken from the Ioc container. The
 * constructor fetches the hub once, and all three notify methods send through it. Common notices
 * pass through unchanged. Error totals and fault totals are each wrapped in their own message
 * class, so receivers can subscribe by message type. The two wrapper classes at the end each carry
 * a single payload property.
 */
using log4net;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Message;
using Monitor.BLL.Service.Notify;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 报警统计通知
    /// </summary>
    internal class AlarmStatisticsNotify : IAlarmStatisticsNotify, IMessageNotify
    {

        private IMessageHub _messageHub;

        public AlarmStatisticsNotify()
        {
            // The hub is resolved once here and kept for the object's lifetime, so every send uses
            // this same hub.
            _messageHub = Ioc.Ioc.Get<IMessageHub>();
        }

        /// <summary>
        /// 通知消息
        /// </summary>
        /// <param name="msg"></param>
        public void NotifyMessage(Notify.CommonNotifyMessage msg)
        {
            _messageHub.SendMessage<CommonNotifyMessage>(msg);
        }
        /// <summary>
        /// 通知统计信息
        /// </summary>
        /// <param name="totalInfo"></param>
        public void NotifyScreenAlarmStatisticalInfo(ScreenMonitorErrorTotalInfo totalInfo)
        {
            // The total is wrapped without a null check, so a null total still goes out inside a
            // non-null message.
            _messageHub.SendMessage<ScreenMonitorErrorTotalInfoMessage>(new ScreenMonitorErrorTotalInfoMessage { MonitorErrorTotal = totalInfo });
        }
        /// <summary>
        /// 通知故障统计信息
        /// </summary>
        /// <param name="faultTotalInfo"></param>
        public void NotifyScreenFaultMonitorInfo(ScreenMonitorFaultTotalInfo faultTotalInfo)
        {
            _messageHub.SendMessage<ScreenMonitorFaultTotalInfoMessage>(new ScreenMonitorFaultTotalInfoMessage { FaultTotalInfo = faultTotalInfo });
        }
    }

    /// <summary>
    /// 屏幕监测统计信息消息
    /// </summary>
    public class ScreenMonitorFaultTotalInfoMessage
    {
        /// <summary>
        /// 信息
        /// </summary>
        public ScreenMonitorFaultTotalInfo FaultTotalInfo { get; set; }
    }

    /// <summary>
    /// 屏幕监视统计消息
    /// </summary>
    public class ScreenMonitorErrorTotalInfoMessage
    {
        /// <summary>
        /// 消息
        /// </summary>
        public ScreenMonitorErrorTotalInfo MonitorErrorTotal { get; set; }
    }
}
