/*
 * Holds a device's name and serial number and lets devices be sorted by name.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    public class AsyncDeviceInfo : IComparable
    {
        public string DeviceName { get; set; }  // 设备名称

        public string Sn { get; set; }  //设备序列号

        public int CompareTo(object obj)
        {
            AsyncDeviceInfo deviceToCompare = obj as AsyncDeviceInfo;
            // Any argument that is not an AsyncDeviceInfo, including null, leaves this at -1,
            // which sorts this instance first.
            int nCompareRet = -1;
            if (deviceToCompare != null)
            {
                nCompareRet = this.DeviceName.CompareTo(deviceToCompare.DeviceName);
            }

            return nCompareRet;
        }
    }
}
