/*
 * Plain message types with no logic. Each one carries either a list of ScreenAddress or
 * SenderAddress values or, for the two read-cycle markers, no data at all, so the type alone is
 * the signal. No type has a constructor or initializer, so every list stays null until the sender
 * assigns it. A receiver should check for null before it enumerates a list.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Service
{
    /// <summary>
    /// 屏体接收卡变化消息
    /// </summary>
    public class ScreenReduChangeMessage
    {
        public List<ScreenAddress> Changes
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 发送器上线消息
    /// </summary>
    public class SenderOnLineMessage
    {
        public List<SenderAddress> Addresss
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 发送器离线消息
    /// </summary>
    public class SenderOffLineMessage
    {
        public List<SenderAddress> Addresss
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 屏体添加消息
    /// </summary>
    public class ScreenAddMessage
    {
        public List<ScreenAddress> Screens
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Same shape as ScreenAddMessage, a single list of screen addresses. Here the list stands for
    /// screens being removed.
    /// </summary>
    public class ScreenRemoveMessage
    {
        public List<ScreenAddress> Screens
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 屏体改变消息
    /// </summary>
    public class ScreenChangeMessage
    {
        public List<ScreenAddress> Screens
        {
            get;
            set;
        }
    }
    /// <summary>
    /// 监控循环开始读取消息
    /// </summary>
    public class ScreenReadStartMessage
    {

    }
    /// <summary>
    /// 监控循环结束读取消息
    /// </summary>
    public class ScreenReadComplateMessage
    {

    }
}
