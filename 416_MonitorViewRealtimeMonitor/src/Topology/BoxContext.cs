/*
 * Bindable view-model holding a text value and an alarm level; both setters route assignments
 * through the base class's SetProperty rather than writing the fields directly.
 */
using Monitor.BLL.Common;
using Monitor.View.Utilities.ViewMode;

namespace Monitor.View.RealtimeMonitor.Topology
{
    public class BoxContext:ViewModelBase
    {
        private string _context;

        public string Context
        {
            get { return _context; }
            set { SetProperty(ref _context ,value); }
        }

        private AlarmConfig.AlarmLevel _alarm;
        public AlarmConfig.AlarmLevel Alarm
        {
            get { return _alarm; }
            set { SetProperty(ref _alarm, value); }
        }
    }
}
