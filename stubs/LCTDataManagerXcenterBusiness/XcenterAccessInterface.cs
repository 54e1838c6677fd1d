// Stand-in for the Xcenter cloud-platform access layer (the platform is an outside host). It never
// reaches a network: binding and upload are refused and the platform reports no screens, so the
// callers take their failure paths. The MAC address is read from this machine.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using LCT.DataManager.XcenterBusiness.Model;

namespace LCT.DataManager.XcenterBusiness
{
    public class XcenterAccessInterface
    {
        /// <summary>
        /// MAC of the named network interface, or of the first interface that is up when the name
        /// is empty; "" when none is found.
        /// </summary>
        public string GetMACAddress(string interfaceName)
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                string.IsNullOrEmpty(interfaceName)
                    ? n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    : n.Name == interfaceName);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        public bool ScreenBind(ParameterBind bindParam, out ResultCodeBind resultCode)
        {
            resultCode = ResultCodeBind.Fail;
            return false;
        }

        public bool FileUpload(ParameterUploadFile uploadFile)
        {
            return false;
        }

        public bool GetXcenterScreensInfo(out XcenterScreenList screenList)
        {
            screenList = new XcenterScreenList();
            return false;
        }
    }
}
