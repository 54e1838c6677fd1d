/*
 * Identifies one peripheral by connection port, sender and port indices, function card index and
 * output port address; FindExistDevice treats two addresses as the same device only when all six
 * fields match.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Monitor
{
    public class OutDeviceAddr
    {
        public bool IsDirectConnectPort
        {
            get { return _isDirectConnectPort; }
            set { _isDirectConnectPort = value; }
        }
        private bool _isDirectConnectPort = false;

        public string SelectedPort
        {
            get { return _selectedPort; }
            set { _selectedPort = value; }
        }
        private string _selectedPort = "";
        /// <summary>
        /// Used only on the routed path, where the card sits behind a sender; a direct connection
        /// leaves it out when building requests.
        /// </summary>
        public byte SenderIndex
        {
            get { return _senderIndex; }
            set { _senderIndex = value; }
        }
        private byte _senderIndex = 0;
        public byte PortIndex
        {
            get { return _portIndex; }
            set { _portIndex = value; }
        }
        private byte _portIndex = 0;
        public ushort FunctionCardIndex
        {
            get { return _functionCardIndex; }
            set { _functionCardIndex = value; }
        }
        private ushort _functionCardIndex = 0;
        public byte OutPortAddr
        {
            get { return _outPortAddr; }
            set { _outPortAddr = value; }
        }
        private byte _outPortAddr = 0;
    }
}
