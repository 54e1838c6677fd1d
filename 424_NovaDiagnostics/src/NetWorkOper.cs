using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace Nova.Diagnostics
{
    /// <summary>
    /// 网卡信息: the network adapters of this computer, as text for an error report.
    /// </summary>
    public static class NetWorkOper
    {
        /// <summary>
        /// One block per adapter: its name and description, type, state, MAC address and IPv4
        /// addresses with their masks. Adapters that cannot be listed give a line saying why, so the
        /// report is still written.
        /// </summary>
        public static string ShowNetworkInterfaceMessage()
        {
            StringBuilder text = new StringBuilder();
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    text.AppendLine("Network adapter : " + adapter.Name + " (" + adapter.Description + ")");
                    text.AppendLine("  Type : " + adapter.NetworkInterfaceType + ", Status : " + adapter.OperationalStatus);
                    text.AppendLine("  MAC : " + FormatMac(adapter.GetPhysicalAddress()));
                    foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily != AddressFamily.InterNetwork)
                        {
                            continue;
                        }
                        text.AppendLine("  IP : " + address.Address + " / " + address.IPv4Mask);
                    }
                }
            }
            catch (Exception ex)
            {
                text.AppendLine("Network adapters could not be read: " + ex.Message);
            }
            return text.ToString();
        }

        private static string FormatMac(PhysicalAddress mac)
        {
            byte[] bytes = mac.GetAddressBytes();
            string[] parts = new string[bytes.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                parts[i] = bytes[i].ToString("X2");
            }
            return string.Join("-", parts);
        }
    }
}
