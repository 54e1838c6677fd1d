using System.Collections.Generic;
using BRARARIO.ControllerMode.XxController;

namespace BRARARIO.ControllerNetworkLayer
{
    /// <summary>
    /// The controllers found on the network, each with the address and port of its HTTP interface.
    /// </summary>
    public class XxDeviceInfoManagerService : Singleton.NormalSingleton<XxDeviceInfoManagerService>
    {
        public List<XxDeviceInfo> DeviceInfoList { get; private set; } = new List<XxDeviceInfo>();

        /// <summary>
        /// The device with this IP; null when none was found.
        /// </summary>
        public XxDeviceInfo GetDeviceInfo(string ip)
        {
            return DeviceInfoList.Find(r => r.Ip == ip);
        }
    }
}
