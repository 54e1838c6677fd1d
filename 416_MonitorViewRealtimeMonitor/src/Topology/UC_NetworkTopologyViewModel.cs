/*
 * Adds one ErrorRateStatus flag, false at start, to TopologyBaseViewModel, and sets it through the
 * base SetProperty call.
 */
namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_NetworkTopologyViewModel : TopologyBaseViewModel
    {

        private bool _ErrorRateStatus = false;
        public bool ErrorRateStatus
        {
            get { return _ErrorRateStatus; }
            set { SetProperty(ref _ErrorRateStatus, value, "ErrorRateStatus"); }
        }
    }
}
