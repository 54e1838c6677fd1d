using System;
using System.Collections.Generic;

namespace Nova.Monitoring.MarsDataAcquisition
{
    /// <summary>
    /// 切屏通知 (written for the build): for each physical screen SN, whether one of its screens
    /// reads as switched; null when there is no physical screen.
    /// </summary>
    public class ScreenSwitchEventArgs : EventArgs
    {
        public ScreenSwitchEventArgs(Dictionary<string, bool> switchStatus)
        {
            SwitchStatus = switchStatus;
        }

        public Dictionary<string, bool> SwitchStatus { get; private set; }
    }

    public delegate void ScreenSwitchEventHandler(object sender, ScreenSwitchEventArgs e);
}
