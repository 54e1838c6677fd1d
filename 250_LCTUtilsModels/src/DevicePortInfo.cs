/*
 * Carries a port name plus success and end flags as plain settable properties.
 */
namespace LCT.Utils.Models
{
    public class DevicePortInfo
    {
        public string PortName { get; set; }
        public bool IsSuccessed { get; set; }

        public bool IsEnd { get; set; }
    }
}
