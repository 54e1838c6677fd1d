/*
 * Event data for a finished scan board region check, carrying a success flag, the region that was
 * checked, and that region's error point details.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWPointDetect;

namespace Monitor.HWAccesser
{
    public class ScanBDCheckComplateEventArgs : System.EventArgs
    {
        public bool IsSucess
        {
            get;
            set;
        }

        public ScanBoardRegionInfo ScanBDRegion
        {
            get;
            set;
        }

        public RectAllErrorPointInfo ErrorPointInfo
        {
            get;
            set;
        }
    }
}
