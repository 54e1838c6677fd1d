/*
 * Base for sender card error items. It wraps one reading into the single-entry list the base item
 * expects, keeps the sender address, and formats that address as the first description argument of
 * its subclasses.
 */
using Monitor.BLL.Common;
using static Monitor.BLL.Common.AlarmConfig;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 发送卡错误监视项
    /// </summary>
    internal class SenderErrorMonitorItem : ErrorMonitorItem
    {
        public SenderErrorMonitorItem(
            SystemMonitorType monitorType, AlarmLevel level, MonitorItem item)
            : base(monitorType, level, new List<MonitorItem> { item })
        { }

        /// <summary>
        /// 发送卡地址
        /// </summary>
        public SenderAddress Address { get; set; }

        /// <summary>
        /// 格式化输出发送卡地址字符串
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public virtual string FormatSenderAddress(SenderAddress address)
        {
            // Joins the port and sender index with a dash, so Com 3 and SenderIndex 1 give "3-1".
            return string.Format("{0}-{1}", address.Com, address.SenderIndex);
        }
    }
}
