using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace BRARARIO.ControllerMode.NetWork
{
    /// <summary>
    /// Look-ups on this computer's network adapters: an adapter by name, its MAC address, and the
    /// local IPv4 addresses (kept from the last scan, since callers poll them often).
    /// </summary>
    public static class NetWorkOperUtils
    {
        private static readonly object _lock = new object();
        private static List<string> _localIpV4List = new List<string>();

        /// <summary>
        /// The adapter whose Name is adapterName, or null when there is none.
        /// </summary>
        public static NetworkInterface GetNetWorkInterface(string adapterName)
        {
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(r => r.Name == adapterName);
        }

        /// <summary>
        /// The adapter's MAC address as "aa:bb:cc:dd:ee:ff", or "" when the adapter is not found.
        /// </summary>
        public static string GetLocalMacAddress(string adapterName)
        {
            NetworkInterface networkInterface = GetNetWorkInterface(adapterName);
            if (networkInterface == null)
            {
                return "";
            }
            byte[] bytes = networkInterface.GetPhysicalAddress().GetAddressBytes();
            return string.Join(":", bytes.Select(b => b.ToString("x2")));
        }

        /// <summary>
        /// Scans the adapters again and keeps their IPv4 addresses for GetLocalIpV4List.
        /// </summary>
        public static List<string> GetIpV4Strs()
        {
            var list = new List<string>();
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation address in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork && !list.Contains(address.Address.ToString()))
                    {
                        list.Add(address.Address.ToString());
                    }
                }
            }
            lock (_lock)
            {
                _localIpV4List = list;
            }
            return new List<string>(list);
        }

        /// <summary>
        /// The local IPv4 addresses of the last scan; scans first when none was made.
        /// </summary>
        public static List<string> GetLocalIpV4List()
        {
            lock (_lock)
            {
                if (_localIpV4List.Count > 0)
                {
                    return new List<string>(_localIpV4List);
                }
            }
            return GetIpV4Strs();
        }
    }
}
