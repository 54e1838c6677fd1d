using System;
using Monitor.BLL.Common;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 屏幕监控事件参数
    /// </summary>
    public class ScreenMonitorEventArgsBase : EventArgs
    {
        /// <summary>
        /// 屏幕地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }


        /// <summary>
        /// Address is left unset here and has to be assigned by whoever raises the event.
        /// </summary>
        public ScreenMonitorEventArgsBase()
            : base()
        {
        }

    }

    /// <summary>
    /// 一个屏幕的状态
    /// </summary>
    public class ScreenMonitorEventArgs : ScreenMonitorEventArgsBase
    {
        /// <summary>
        /// 监测数据
        /// </summary>
        public ScreenMonitorData Monitor
        {
            // Snapshot of one screen's sender and scan board data, whose lists may be null.
            get;
            set;
        }
    }

    /// <summary>
    /// 一个屏幕扫描板监控事件
    /// </summary>
    public class OneScreenScanBDMonitorEventArgs : ScreenMonitorEventArgsBase
    {
        /// <summary>
        /// 监测数据
        /// </summary>
        public ScreenScanBDMonitor Monitor
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 一个屏幕发送卡监控事件
    /// </summary>
    public class OneScreenSenderMonitorEventArgs : ScreenMonitorEventArgsBase
    {
        /// <summary>
        /// 监测数据
        /// </summary>
        public ScreenSenderMonitor Monitor
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 屏幕监控开始读取屏体信息参数
    /// </summary>
    public class ScreenMonitorStartReadEventArgs : ScreenMonitorEventArgsBase
    {
    }

    /// <summary>
    /// 屏完成一次完整数据读取参数
    /// </summary>
    public class ScreenMonitorReadComplateEventArgs : ScreenMonitorEventArgsBase
    {
        /// <summary>
        /// 是否存在异常读取
        /// </summary>
        public bool IsHaveError
        {
            // True when at least one item in this read cycle failed.
            get;
            set;
        }
    }

    /// <summary>
    /// 读取完一项参数
    /// </summary>
    public class ScreenMonitorReadItemEventArgs : ScreenMonitorEventArgsBase
    {
        /// <summary>
        /// 读取读取消息的类型
        /// </summary>
        public SystemMonitorType SMType
        {
            // Identifies which item was read; sender, port and connect index locate the card it
            // came from.
            get;
            set;
        }
        /// <summary>
        /// 发送卡索引
        /// </summary>
        public int SenderIndex
        {
            get;
            set;
        }
        /// <summary>
        /// 端口号
        /// </summary>
        public int PortIndex
        {
            get;
            set;
        }
        /// <summary>
        /// 扫描板级联号
        /// </summary>
        public int ConnectIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSucess
        {
            get;
            set;
        }
    }
}
