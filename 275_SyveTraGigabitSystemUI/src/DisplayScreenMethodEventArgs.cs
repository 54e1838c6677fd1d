/*
 * Event data holding one IsHWDisplay flag, set by the constructor and still writable by handlers
 * afterward.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class DisplayScreenMethodEventArgs : EventArgs
    {
        public bool IsHWDisplay
        {
            get;
            set;
        }

        public DisplayScreenMethodEventArgs(bool isHWDisplay)
        {
            IsHWDisplay = isHWDisplay;
        }
    }
}
