/*
 * Bundles a device address with the server proxy its monitor sends requests through; AddOutDevice
 * fills both before creating the monitor.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public class ReadOutDeviceParams
    {
        public OutDeviceAddr DeviceAddr
        {
            get { return _deviceAddr; }
            set { _deviceAddr = value; }
        }
        /// <summary>
        /// Starts as an empty address rather than null.
        /// </summary>
        private OutDeviceAddr _deviceAddr = new OutDeviceAddr();

        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        private ILCTServerBaseProxy _serverProxy = null;
    }
}
