using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace SyveTra.Message.Server
{
    /// <summary>
    /// Finds a controller reached over WAN/LAN: it tries a TCP connection to the given address and
    /// lists the port name ("address:port", the form the WAN/LAN port is opened with) when the
    /// controller answers.
    /// </summary>
    public class WanLanDeviceFinder
    {
        /// <summary>
        /// Port the WAN/LAN controllers listen on, unless the address names its own
        /// ("address:port").
        /// </summary>
        private const int DefaultPort = 8080;

        private const int ConnectTimeoutMs = 1000;

        public List<string> FindDevices(string ipAddress)
        {
            List<string> devices = new List<string>();
            // With no address there is no controller to ask.
            if (string.IsNullOrEmpty(ipAddress))
                return devices;

            string host = ipAddress;
            int port = DefaultPort;
            int colon = ipAddress.LastIndexOf(':');
            if (colon > 0 && int.TryParse(ipAddress.Substring(colon + 1), out int namedPort))
            {
                host = ipAddress.Substring(0, colon);
                port = namedPort;
            }

            using (TcpClient client = new TcpClient())
            {
                try
                {
                    IAsyncResult connect = client.BeginConnect(host, port, null, null);
                    if (connect.AsyncWaitHandle.WaitOne(ConnectTimeoutMs))
                    {
                        client.EndConnect(connect);
                        devices.Add(host + ":" + port);
                    }
                }
                catch (SocketException ex)
                {
                    System.Diagnostics.Trace.WriteLine("WanLanDeviceFinder:" + ex.Message);
                }
            }
            return devices;
        }
    }
}
