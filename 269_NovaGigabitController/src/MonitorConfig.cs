/*
 * Serializable holder for the last monitor-manager edition, read and written as XML by
 * MonitorConfigOpreate.
 */
using System;

namespace Nova.GigabitController
{
    [Serializable]
    public class MonitorConfig
    {
        private MonitorEdition _lastMonitorExtern;

        public MonitorEdition LastMonitorExtern
        {
            get { return _lastMonitorExtern; }
            set { _lastMonitorExtern = value; }
        }
    }
}
