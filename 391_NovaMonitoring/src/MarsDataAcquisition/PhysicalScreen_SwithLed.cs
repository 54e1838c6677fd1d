/*
 * Polls physical screens on a timer and raises one event that maps each screen's serial number to
 * whether the read callback returned true for any of its displays. The caller sets
 * PhysicalDisplayInfoList and ReadOneSereenSwitchLedEvent, then sets SwitchLedInterval to start
 * the timer. Each tick walks the screens, then each screen's keyed display lists, then each
 * display, and stops checking a screen at its first true. The event is raised with a null sender
 * on the timer's thread-pool thread.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Monitoring.HardwareMonitorInterface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Nova.Monitoring.MarsDataAcquisition
{
    /// <summary>
    /// 定时读取各物理屏的开关灯状态，并通过事件通知读取结果
    /// </summary>
    public class PhysicalScreen_SwithLed
    {
        public PhysicalScreen_SwithLed()
        {
            // The timer is created with an infinite due time and period, so no read happens until
            // SwitchLedInterval is assigned.
            _switchLedTimer = new Timer(new TimerCallback(ReadSwitchLed), null, Timeout.Infinite, Timeout.Infinite);
        }
        private int _switchLedInterval = 30*1000;
        public int SwitchLedInterval
        {
            get { return _switchLedInterval/1000; }
            set
            {
                // The value is in seconds, so 30 becomes 30000 ms; it is used as both due time and
                // period, so the first read comes one full interval later.
                _switchLedInterval = value * 1000;
                _switchLedTimer.Change(_switchLedInterval, _switchLedInterval);
            }
        }
        public event ScreenSwitchEventHandler NoticeScreenSwitchEvent;
        public Func<string, ILEDDisplayInfo, bool> ReadOneSereenSwitchLedEvent;
        public List<PhysicalDisplayInfo> PhysicalDisplayInfoList
        {
            set
            {
                _physicalDisplayInfoList = value;
            }
        }
        Timer _switchLedTimer;
        List<PhysicalDisplayInfo> _physicalDisplayInfoList;
        private void OnNoticeScreenSwitchEvent(object sender, ScreenSwitchEventArgs e)
        {
            if (NoticeScreenSwitchEvent != null)
            {
                NoticeScreenSwitchEvent(sender, e);
            }
        }
        private void ReadSwitchLed(object o)
        {
            try
            {
                // Without the callback or the list, a tick does nothing and raises no event.
                if (ReadOneSereenSwitchLedEvent == null || _physicalDisplayInfoList==null) return;
                if (!_physicalDisplayInfoList.Any())
                {
                    // An empty list still notifies listeners, but with a null dictionary rather
                    // than an empty one.
                    OnNoticeScreenSwitchEvent(null, new ScreenSwitchEventArgs(null));
                    return;
                }
                var dicStatus = new Dictionary<string, bool>();
                var hasSwitchLed = false;
                foreach (var physcalScreen in _physicalDisplayInfoList)
                {
                    // Reset for each screen so one screen's result never carries into the next.
                    hasSwitchLed = false;
                    if (physcalScreen.LedInfoDic != null && physcalScreen.LedInfoDic.Any())
                    {
                        foreach (var ledDic in physcalScreen.LedInfoDic)
                        {
                            hasSwitchLed = ReadComportAndLedDisplayInfo(ledDic);
                            if (hasSwitchLed) break;
                        }
                    }
                    // If two screens share a serial number, the first one's result is kept.
                    if (!dicStatus.ContainsKey(physcalScreen.PhysicalScreenSN))
                    {
                        dicStatus.Add(physcalScreen.PhysicalScreenSN, hasSwitchLed);
                    }
                }
                OnNoticeScreenSwitchEvent(null, new ScreenSwitchEventArgs(dicStatus));
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
            }
 
        }
        /// <summary>
        /// Returns true as soon as the callback returns true for a non-null display in this entry;
        /// null displays are skipped, and a call that throws is logged and counts as false.
        /// </summary>
        private bool ReadComportAndLedDisplayInfo(KeyValuePair<string,List<ILEDDisplayInfo>> ledDic)
        {
            var haveSwithc = false;
            foreach (var ledDisplay in ledDic.Value)
            {
                if (ledDisplay != null)
                {
                     
                    try
                    {
                        haveSwithc =ReadOneSereenSwitchLedEvent(ledDic.Key, ledDisplay);
                    }
                    catch (Exception ex)
                    {
                        SystemLogCtrl.Error(ex.Message + ":" + ex.StackTrace);
                    }
                    if (haveSwithc) break;
                }
            }
            return haveSwithc;
        }
     
    }
}
