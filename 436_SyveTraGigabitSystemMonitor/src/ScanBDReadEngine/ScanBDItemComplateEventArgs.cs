using SyveTra.GigabitSystem.Monitor;
using System;

namespace ScanBDReadEngine
{
    public class ScanBDItemComplateEventArgs : EventArgs
    {
        public ScanBDMonitorItemBase MonitorItem { get; set; }
    }
}
