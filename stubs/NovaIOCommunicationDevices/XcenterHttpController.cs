using System;
using System.IO;

namespace Nova.IO.Communication
{
    /// <summary>
    /// Stand-in for the HTTP link to an Xcenter host (a host, one to many controllers): no file
    /// gives its API and no such host is reachable here, so it never opens. Open throws
    /// IOException, which the port's processor reports as PortNotOpen.
    /// </summary>
    public class XcenterHttpController : IDataCommuDevice
    {
        private string _remoteIP;
        private int _port;
        private string _linkType;

        public XcenterHttpController(string remoteIP, int port, string linkType)
        {
            _remoteIP = remoteIP;
            _port = port;
            _linkType = linkType;
        }

        public string Name
        {
            get { return _remoteIP; }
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
            throw new IOException("No Xcenter host is reachable at " + _remoteIP + ":" + _port);
        }

        public void Close()
        {
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            throw new IOException("No Xcenter host is reachable at " + _remoteIP + ":" + _port);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        public event EventHandler DataReceived;
    }
}
