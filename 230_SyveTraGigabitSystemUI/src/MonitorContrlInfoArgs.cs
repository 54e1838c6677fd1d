/*
 * Event data and a delegate for reporting the control actions taken at one moment. Each report
 * carries a display label and per-key lists of control results, both supplied by the caller.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public class MonitorContrlInfoArgs : EventArgs
    {
        private string _displayStr = "";
        public string DisplayStr
        {
            get { return _displayStr; }
        }

        private DateTime _ctrlTime = DateTime.Now;
        public DateTime CtrlTime
        {
            get { return _ctrlTime; }
        }

        /// <summary>
        /// The key is an int that the caller chooses, and each value lists IMonitorCtrlRes entries.
        /// The dictionary is stored as passed, with no copy, so the raiser and the handlers see the
        /// same instance and any later change to it.
        /// </summary>
        private Dictionary<int, List<IMonitorCtrlRes>> _ctrlResDic = null;
        public Dictionary<int, List<IMonitorCtrlRes>> CtrlResDic
        {
            get { return _ctrlResDic; }
        }

        public MonitorContrlInfoArgs(DateTime ctrlTime, string displayStr, Dictionary<int, List<IMonitorCtrlRes>> ctrlResDic)
        {
            _ctrlTime = ctrlTime;
            _displayStr = displayStr;
            _ctrlResDic = ctrlResDic;
        }
    }

    public delegate void MonitorControlEventHandler(object sender, MonitorContrlInfoArgs e);
}
