using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Raised by the screen configuration when the senders' modulation list was saved or
    /// cleared: the list now in force, whether it went through, and the port it went to.
    /// </summary>
    public class SenderModulationInfoChangedEventArgs : EventArgs
    {
        public SenderModulationInfoChangedEventArgs(List<SenderModulationInfo> senderModulationInfoList, bool isSuccessful, string commPortName)
        {
            SenderModulationInfoList = senderModulationInfoList;
            IsSuccessful = isSuccessful;
            CommPortName = commPortName;
        }

        public List<SenderModulationInfo> SenderModulationInfoList { get; private set; }

        public bool IsSuccessful { get; private set; }

        public string CommPortName { get; private set; }
    }
}
