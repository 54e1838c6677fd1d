/*
 * Defines the event-argument types for monitor database and brightness events, each a plain
 * EventArgs subclass with settable properties and no logic. Several carry a screen address
 * together with a monitoring payload: sender monitoring, scan board monitoring, whole-screen
 * monitoring data or brightness. Others carry lists of sender addresses, changed screen addresses,
 * screen information, or addresses split into valid and invalid. The payload types come from
 * Monitor.BLL.Common and Monitor.HWAccesser.Common. Because every property has a public setter and
 * no default, a property that the raising code does not fill is null.
 */
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.MonitorDB
{
    /// <summary>
    /// Carries the sender addresses in the online event; the offline type below has the same shape.
    /// </summary>
    public class MonitorDBSenerOnLineEventArgs:EventArgs
    {
        /// <summary>
        /// 改变的信息
        /// </summary>
        public List<Monitor.HWAccesser.Common.SenderAddress> Address { get; set; }
    }

    public class MonitorDBSenerOffLineEventArgs : EventArgs
    {
        /// <summary>
        /// 改变的信息
        /// </summary>
        public List<Monitor.HWAccesser.Common.SenderAddress> Address { get; set; }
    }

    /// <summary>
    /// Pairs a screen address with the sender monitoring result received for it.
    /// </summary>
    public class MonitorDBReceiveSenderMonitorEventArgs : EventArgs
    {

        public Common.ScreenAddress ScreenAddress { get; set; }

        public Monitor.BLL.Common.ScreenSenderMonitor Monitor { get; set; }

    }

    /// <summary>
    /// Pairs a screen address with the scan board monitoring result received for it.
    /// </summary>
    public class MonitorDBReceiveScanBDMonitorEventArgs : EventArgs
    {

        public Common.ScreenAddress ScreenAddress { get; set; }

        public Monitor.BLL.Common.ScreenScanBDMonitor Monitor { get; set; }

    }

    public class MonitorScreenSpotCheakEventArgs : EventArgs
    {
        /// <summary>
        /// 屏体点检信息
        /// </summary>
        public Monitor.BLL.Common.ScreenSpotCheakData ScreenSpotCheak { get; set; }

    }

    

 



    public class MonitorDBReceiveScreenMonitorDataEventArgs : EventArgs
    {
        /// <summary>
        /// 屏体监控信息
        /// </summary>
        public Monitor.BLL.Common.ScreenMonitorData Monitor { get; set; }
    }
    /// <summary>
    /// Monitor数据库读取改变的事件
    /// </summary>
    public class MonitorDBScreenChangeEventArgs : EventArgs
    {
        /// <summary>
        /// 改变的信息
        /// </summary>
        public List<Common.ScreenAddress> ChangeAddress { get; set; }
    }

    /// <summary>
    /// Monitor数据库读取屏体状态完成
    /// </summary>
    public class MonitorDBScreenReadComplateEventArgs : EventArgs
    {
        /// <summary>
        /// 屏体信息
        /// </summary>
        public List<Common.SystemScreenInfo> Screens { get; set; }
    }

    /// <summary>
    /// Carries a list of SystemRudeInfo entries.
    /// </summary>
    public class MonitorBDReduChangeEventArgs : EventArgs
    {
       public  List<Common.SystemRudeInfo> Rudes { get; set; }
    }

    /// <summary>
    /// Splits a set of screen addresses into two lists; nothing here stops an address from
    /// appearing in both.
    /// </summary>
    public class MonitorDBScreenVaildEventArgs : EventArgs
    {
        /// <summary>
        /// 有效的信息
        /// </summary>
        public List<Monitor.BLL.Common.ScreenAddress> VaildedList { get; set; }

        /// <summary>
        /// 无效的
        /// </summary>
        public List<Monitor.BLL.Common.ScreenAddress> NoVaildedList { get; set; }


    }


    /// <summary>
    /// Carries, for one screen address, the scan board brightness and the environment brightness.
    /// </summary>
    public class MonitorBrightEventArgs : EventArgs
    {
       public Common.ScreenAddress Address { get; set; }

        public Common.ScanBDBrightness ScreenBright { get; set; }

        public Common.EnvironmentBrightness EnvironmentBright { get; set; }
    }
    
}
