using Monitor.BLL.Common;
using Monitor.View.Mode;

namespace Monitor.View.TotalStateControls
{
    /// <summary>
    /// One screen to show as a card on an overview tab: its address and its monitor config
    /// (null when the screen has none).
    /// </summary>
    public class MonitorInfo
    {
        public ScreenAddress Address { get; set; }

        public MonitorConfig Cofing { get; set; }
    }
}
