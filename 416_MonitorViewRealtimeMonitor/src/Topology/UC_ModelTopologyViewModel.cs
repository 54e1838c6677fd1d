namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// Module header: which module reading the topology shows (voltage, temperature, work time,
    /// flexible cable, lamp status) and which of them the screen's monitor config offers.
    /// </summary>
    public class UC_ModelTopologyViewModel : TopologyBaseViewModel
    {
        /// <summary>
        /// What watches the modules of a screen.
        /// </summary>
        public enum ModelType
        {
            /// <summary>
            /// 无模组监控
            /// </summary>
            None = 0x5001,
            /// <summary>
            /// 智能模组
            /// </summary>
            SmartModel = 0x5002,
            /// <summary>
            /// 监控卡
            /// </summary>
            MonitorCard = 0x5003,
        }

        private ModelType _uCModelType = ModelType.None;
        public ModelType UCModelType
        {
            get { return _uCModelType; }
            set { SetProperty(ref _uCModelType, value, "UCModelType"); }
        }

        private bool _moduleVoltageStatus;
        public bool ModuleVoltageStatus
        {
            get { return _moduleVoltageStatus; }
            set { SetProperty(ref _moduleVoltageStatus, value, "ModuleVoltageStatus"); }
        }

        private bool _moduleVoltageStatusVisible;
        public bool ModuleVoltageStatusVisible
        {
            get { return _moduleVoltageStatusVisible; }
            set { SetProperty(ref _moduleVoltageStatusVisible, value, "ModuleVoltageStatusVisible"); }
        }

        private bool _moduleTemperatuerStatus;
        public bool ModuleTemperatuerStatus
        {
            get { return _moduleTemperatuerStatus; }
            set { SetProperty(ref _moduleTemperatuerStatus, value, "ModuleTemperatuerStatus"); }
        }

        private bool _moduleTemperatuerStatusVisible;
        public bool ModuleTemperatuerStatusVisible
        {
            get { return _moduleTemperatuerStatusVisible; }
            set { SetProperty(ref _moduleTemperatuerStatusVisible, value, "ModuleTemperatuerStatusVisible"); }
        }

        private bool _modWorkTime;
        public bool ModWorkTime
        {
            get { return _modWorkTime; }
            set { SetProperty(ref _modWorkTime, value, "ModWorkTime"); }
        }

        private bool _modWorkTimeVisible;
        public bool ModWorkTimeVisible
        {
            get { return _modWorkTimeVisible; }
            set { SetProperty(ref _modWorkTimeVisible, value, "ModWorkTimeVisible"); }
        }

        private bool _flexibleCableStatus;
        public bool FlexibleCableStatus
        {
            get { return _flexibleCableStatus; }
            set { SetProperty(ref _flexibleCableStatus, value, "FlexibleCableStatus"); }
        }

        private bool _flexibleCableStatusVisible;
        public bool FlexibleCableStatusVisible
        {
            get { return _flexibleCableStatusVisible; }
            set { SetProperty(ref _flexibleCableStatusVisible, value, "FlexibleCableStatusVisible"); }
        }

        private bool _lamptStatus;
        /// <summary>
        /// 点检（死灯）
        /// </summary>
        public bool LamptStatus
        {
            get { return _lamptStatus; }
            set { SetProperty(ref _lamptStatus, value, "LamptStatus"); }
        }
    }
}
