using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Raised by the screen pages when the screen list was saved or cleared: the list now in
    /// force (null when sending failed), whether it went through, and the port it went to.
    /// </summary>
    public class ScreenInfoChangedEventArgs : EventArgs
    {
        public ScreenInfoChangedEventArgs(List<ILEDDisplayInfo> ledDisplayInfoList, bool isSuccessful, string commPortName)
        {
            LEDDisplayInfoList = ledDisplayInfoList;
            IsSuccessful = isSuccessful;
            CommPortName = commPortName;
        }

        public List<ILEDDisplayInfo> LEDDisplayInfoList { get; private set; }

        public bool IsSuccessful { get; private set; }

        public string CommPortName { get; private set; }
    }
}
