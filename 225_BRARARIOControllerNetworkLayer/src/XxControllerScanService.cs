using System.Collections.Generic;
using BRARARIO.ControllerMode.XxController;

namespace BRARARIO.ControllerNetworkLayer
{
    /// <summary>
    /// The search of the controllers on the network, whose results XxDeviceInfoManagerService
    /// keeps (Discovery searches once a call); stopping it forgets the controllers found.
    /// </summary>
    public class XxControllerScanService : Singleton.NormalSingleton<XxControllerScanService>
    {
        public void StopScan()
        {
            List<XxDeviceInfo> devices = Singleton.NormalSingleton<XxDeviceInfoManagerService>.Instance.DeviceInfoList;
            lock (devices)
            {
                devices.Clear();
            }
        }
    }
}
