/*
 * Event data reporting the online state of a set of sender cards, held as a list of addresses and
 * a separate list of OnLineState values.
 */
using System;
using System.Collections.Generic;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 发送卡在线事件参数
    /// </summary>
    public class SenderOnLineEventArgs : EventArgs
    {
        /// <summary>
        /// 发送卡地址集合
        /// </summary>
        public List<Monitor.HWAccesser.Common.SenderAddress> Addresss
        {
            get;
            set;
        }

        /// <summary>
        /// 在线状态
        /// </summary>
        public List<OnLineState> OnLineState
        {
            get;
            set;
        }
    }
}
