/*
 * Holds one screen's name, serial, equipment and config for binding, with identity resting only on
 * ScreenAddress, so hash-based collections treat instances with equal addresses as one screen.
 */
using Monitor.BLL.Common;
using Monitor.View.Mode;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.Mode
{
    public class ScreenInfo : ViewModelBase
    {
        public ScreenAddress ScreenAddress { get; set; }

        private string _name;
        public string Name
        {
            get { return _name; }
            // Only Name raises change notification through SetProperty; the auto-properties change
            // without notifying bindings.
            set { SetProperty(ref _name, value, "Name"); }
        }

        public string SN { get; set; }

        public ScreenEquipment ScreenEquipmentInfo { get; set; }

        public MonitorConfig ScreenConfig { get; set; }



        public override bool Equals(object obj)
        {
            var other = obj as ScreenInfo;
            // Compares with ScreenAddress's == operator, so GetHashCode must agree with it.
            return other == null ? false : this.ScreenAddress == other.ScreenAddress;
        }
        public override int GetHashCode()
        {
            return this.ScreenAddress.GetHashCode();
        }
    }
}
