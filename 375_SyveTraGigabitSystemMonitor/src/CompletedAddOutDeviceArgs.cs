/*
 * Holds one device's address and read result as one entry of the batch list built by the
 * all-device read.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public class CompletedAddOutDeviceArgs
    {
        public OutDeviceAddr DeviceAddr
        {
            get { return _deviceAddr; }
            set { _deviceAddr = value; }
        }
        private OutDeviceAddr _deviceAddr = null;

        public ReadOutDeviceResult Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Stays null when the monitor was busy and no read ran for this entry.
        /// </summary>
        private ReadOutDeviceResult _result = null;
    }
}
