/*
 * Holds a port name, fixed at construction and exposed read-only to handlers.
 */
namespace SyveTra.Message.Server
{
    public class BeginConnectEquipmentEventArgs
    {
        public string PortName { get { return _portName; } }

        private string _portName = "";

        public BeginConnectEquipmentEventArgs(string portName)
        {
            _portName = portName;
        }
    }
}
