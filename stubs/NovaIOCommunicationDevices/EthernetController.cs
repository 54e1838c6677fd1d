using System;
using System.IO;

namespace Nova.IO.Communication
{
    /// <summary>
    /// Stand-in for the raw-Ethernet link to a sending card on a network card (a device): no file
    /// gives its frames and no such card is attached here, so it never opens. Open throws
    /// IOException, which the port's processor reports as PortNotOpen.
    /// </summary>
    public class EthernetController : IDataCommuDevice
    {
        private string _ethernetDeviceName;

        public EthernetController(string ethernetDeviceName)
        {
            _ethernetDeviceName = ethernetDeviceName;
        }

        public string Name
        {
            get { return _ethernetDeviceName; }
        }

        public bool IsOpen
        {
            get { return false; }
        }

        public int BytesToRead
        {
            get { return 0; }
        }

        public void Open()
        {
            throw new IOException("No sending card is attached on " + _ethernetDeviceName);
        }

        public void Close()
        {
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            throw new IOException("No sending card is attached on " + _ethernetDeviceName);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public event EventHandler DataReceived;
    }
}
