/*
 * Holds one selectable device port: a checked flag that starts false, the port, the device name
 * and the device number.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.Mode
{
    public class SelectDevicePort
    {
        public bool IsChecked { get; set; } = false;
        public string Comport { get; set; }
        public string DeviceName { get; set; }
        public int DeviceNumber { get; set; }
    }
}
