/*
 * Event data for sender-card reads: a base type holding one sender address, and a type listing all
 * addresses once a full online-state read finishes. Start and completion types extend the base by
 * adding the SystemMonitorType being read.
 */
using System;
using System.Collections.Generic;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 发送卡事件参数
    /// </summary>
    public class SenderEventArgs : EventArgs
    {
        /// <summary>
        /// 发送卡地址
        /// </summary>
        public Monitor.HWAccesser.Common.SenderAddress Address
        {
            get;
            set;
        }
    }

    /// <summary>
    ///  读取完所有发送卡在线状态参数
    /// </summary>
    public class ReadALLComplateEventArgs : EventArgs
    {
        /// <summary>
        /// 发送卡地址
        /// </summary>
        public List<Monitor.HWAccesser.Common.SenderAddress> Addresss
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 发送卡开始读取参数类型
    /// </summary>
    public class ReadSenderStartEventArgs : SenderEventArgs
    {
        /// <summary>
        /// 读取的类型
        /// </summary>
        public SystemMonitorType MonitorType
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Carries the same address and read type as ReadSenderStartEventArgs, plus IsSucess for the
    /// outcome of that read.
    /// </summary>
    public class ReadSenderComplateEventArgs : SenderEventArgs
    {
        /// <summary>
        /// 读取的类型
        /// </summary>
        public SystemMonitorType MonitorType
        {
            get;
            set;
        }
        /// <summary>
        /// 是否读取成功
        /// </summary>
        public bool IsSucess
        {
            get;
            set;
        }
    }
}
