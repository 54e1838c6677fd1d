/*
 * Event data carrying a port name that is set in the constructor and exposed read-only.
 */
namespace SyveTra.Message.Client
{
    public class ConnectEquipmentEventArgs
    {
        public string PortName
        {
            get { return _portName; }
        }
        private string _portName = "";

        public ConnectEquipmentEventArgs(string portName)
        {
            _portName = portName;
        }
    }
}
