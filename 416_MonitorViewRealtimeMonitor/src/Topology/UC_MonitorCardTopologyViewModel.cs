/*
 * Extends TopologyBaseViewModel with one flag, MonitorVoltageStatus, which starts false and is set
 * through SetProperty.
 */
namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_MonitorCardTopologyViewModel : TopologyBaseViewModel
    {

        private bool _MonitorVoltageStatus = false;
        public bool MonitorVoltageStatus
        {
            get { return _MonitorVoltageStatus; }
            set { SetProperty(ref _MonitorVoltageStatus, value, "MonitorVoltageStatus"); }
        }
    }
}
