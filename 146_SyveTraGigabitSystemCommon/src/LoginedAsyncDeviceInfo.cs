/*
 * Record LCTServerMessageProxyAsyncDevice keeps per logged-in device: serial, name, model ID, last
 * login time and equipment entry.
 */
using System;
using SyveTra.Message.Client;
namespace SyveTra.GigabitSystem.Common
{
    public class LoginedAsyncDeviceInfo
    {
        public string SN { get; set; }
        public string DeviceName { get; set; }
        public int ModelID { get; set; }
        public DateTime LoginTime { get; set; }
        public EquipmentInfo EquipInfo { get; set; }
    }
}
