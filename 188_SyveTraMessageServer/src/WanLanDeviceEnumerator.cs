/*
 * Thin static wrappers that create a WanLanDeviceFinder and return its FindDevices result.
 */
using System.Collections.Generic;

namespace SyveTra.Message.Server
{
    public class WanLanDeviceEnumerator
    {
        static public List<string> GetAllDevice()
        {
            List<string> devList = new List<string>();
            WanLanDeviceFinder Finder = new WanLanDeviceFinder();
            // The parameterless overload passes an empty address to the same FindDevices call.
            devList = Finder.FindDevices("");
            return devList;
        }

        static public List<string> GetAllDevice(string ipAdress)
        {
            List<string> devList = new List<string>();
            WanLanDeviceFinder Finder = new WanLanDeviceFinder();
            devList = Finder.FindDevices(ipAdress);
            return devList;
        }
    }
}
