/*
 * Plain data holder for a device: Comport string, name, number, and an IsChecked flag defaulting
 * to false.
 */
namespace SyveTra.GigabitSystem.UI
{
    public class DeviceInfo
    {
        public string Comport { get; set;}
        public string DeviceName { get; set; }
        public int DeviceNumber { get; set; }

        public bool IsChecked
        {
            get;
            set;
        }=false;
    }
}
