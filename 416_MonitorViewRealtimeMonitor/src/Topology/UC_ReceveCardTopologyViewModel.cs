/*
 * Extends TopologyBaseViewModel with boolean flags for a receive card: temperature and voltage
 * status, backup status and its visibility, and work status. Every setter goes through SetProperty
 * with the property's name as a literal string.
 */
namespace Monitor.View.RealtimeMonitor.Topology
{
    public class UC_ReceveCardTopologyViewModel : TopologyBaseViewModel
    {

        private bool _TemperatuerStatus = false;
        public bool TemperatuerStatus
        {
            get { return _TemperatuerStatus; }
            set { SetProperty(ref _TemperatuerStatus, value, "TemperatuerStatus"); }
        }

        private bool _ReceiveVoltageStatus = false;
        public bool ReceiveVoltageStatus
        {
            get { return _ReceiveVoltageStatus; }
            set { SetProperty(ref _ReceiveVoltageStatus, value, "ReceiveVoltageStatus"); }
        }



        /// <summary>
        /// ShowBackupStatus and ShowBackupVisiable are separate flags; setting one never changes
        /// the other.
        /// </summary>
        private bool _ShowBackupStatus = false;
        public bool ShowBackupStatus
        {
            get { return _ShowBackupStatus; }
            set { SetProperty(ref _ShowBackupStatus, value, "ShowBackupStatus"); }
        }


        public bool _showBackupVisiable;

        public bool ShowBackupVisiable
        {
            get { return _showBackupVisiable; }
            set { SetProperty(ref _showBackupVisiable, value, "ShowBackupVisiable"); }
        }


        /// <summary>
        /// This field has no initializer but, as a bool, still starts false like the others.
        /// </summary>
        private bool _rcvWorkStatus;

        /// <summary>
        /// 接收卡的工作状态
        /// </summary>
        public bool RcvWorkStatus
        {
            get { return _rcvWorkStatus; }
            set { SetProperty(ref _rcvWorkStatus, value, "RcvWorkStatus"); }
        }

    }
}
