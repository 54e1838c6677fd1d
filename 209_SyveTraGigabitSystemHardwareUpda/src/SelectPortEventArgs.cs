/*
 * Event arguments carrying only a port name.
 */
using System;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    public class SelectPortEventArgs : EventArgs
    {
        public string PortName { get; set; }
    }
}
