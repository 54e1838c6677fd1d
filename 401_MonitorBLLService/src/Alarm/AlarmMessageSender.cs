/*
 * Base alarm sender that only keeps a message format; SendErrorMessage does nothing here, and both
 * members are virtual so a subclass can supply the real sending.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.BLL.Service.Email;
using Monitor.Ioc;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 错误监测后发送错误消息的实现类
    /// 此类为基础实现，具体发送由具体发送类型的子类完成
    /// </summary>
    class AlarmMessageSender : IAlarmMonitorMessageSender
    {
        /// <summary>
        /// Stays null if the parameterless constructor is used and SetMessageFormat is never
        /// called.
        /// </summary>
        private IAlarmMonitorMessageFormat _format;

        public AlarmMessageSender()
        {

        }

        public  AlarmMessageSender(IAlarmMonitorMessageFormat format)
        {
            this._format = format;
        }

        /// <summary>
        /// 设置消息格式
        /// </summary>
        /// <param name="format"></param>
        public virtual void SetMessageFormat(IAlarmMonitorMessageFormat format)
        {
            this._format = format;
        }

        /// <summary>
        /// An empty body, so calling this on the base type sends nothing.
        /// </summary>
        public virtual void SendErrorMessage(List<ErrorMonitorItem> items)
        {
        }
    }
}
