namespace Monitor.View.RealtimeMonitor.Topology
{
    /// <summary>
    /// Box header: which box reading the topology shows (temperature, power, backup power, smoke,
    /// door, humidity, fans, monitor card) and which of them the screen's monitor config offers.
    /// </summary>
    public class UC_BoxTopologyViewModel : TopologyBaseViewModel
    {
        private bool _boxTempurature;
        /// <summary>
        /// 箱体温度
        /// </summary>
        public bool BoxTempurature
        {
            get { return _boxTempurature; }
            set { SetProperty(ref _boxTempurature, value, "BoxTempurature"); }
        }

        private bool _boxTempuretureVisible;
        public bool BoxTempuretureVisible
        {
            get { return _boxTempuretureVisible; }
            set { SetProperty(ref _boxTempuretureVisible, value, "BoxTempuretureVisible"); }
        }

        private bool _boxPowerStatus;
        /// <summary>
        /// 供电
        /// </summary>
        public bool BoxPowerStatus
        {
            get { return _boxPowerStatus; }
            set { SetProperty(ref _boxPowerStatus, value, "BoxPowerStatus"); }
        }

        private bool _boxPowerVisible;
        public bool BoxPowerVisible
        {
            get { return _boxPowerVisible; }
            set { SetProperty(ref _boxPowerVisible, value, "BoxPowerVisible"); }
        }

        private bool _boxPowerBackup;
        /// <summary>
        /// 备份电源
        /// </summary>
        public bool BoxPowerBackup
        {
            get { return _boxPowerBackup; }
            set { SetProperty(ref _boxPowerBackup, value, "BoxPowerBackup"); }
        }

        private bool _boxPowerBackupVisible;
        public bool BoxPowerBackupVisible
        {
            get { return _boxPowerBackupVisible; }
            set { SetProperty(ref _boxPowerBackupVisible, value, "BoxPowerBackupVisible"); }
        }

        private bool _smogStatus;
        /// <summary>
        /// 烟雾
        /// </summary>
        public bool SmogStatus
        {
            get { return _smogStatus; }
            set { SetProperty(ref _smogStatus, value, "SmogStatus"); }
        }

        private bool _smokeVisible;
        public bool SmokeVisible
        {
            get { return _smokeVisible; }
            set { SetProperty(ref _smokeVisible, value, "SmokeVisible"); }
        }

        private bool _boxsDoorStatus;
        /// <summary>
        /// 箱门
        /// </summary>
        public bool BoxsDoorStatus
        {
            get { return _boxsDoorStatus; }
            set { SetProperty(ref _boxsDoorStatus, value, "BoxsDoorStatus"); }
        }

        private bool _boxDoorVisible;
        public bool BoxDoorVisible
        {
            get { return _boxDoorVisible; }
            set { SetProperty(ref _boxDoorVisible, value, "BoxDoorVisible"); }
        }

        private bool _humidityStatus;
        /// <summary>
        /// 湿度
        /// </summary>
        public bool HumidityStatus
        {
            get { return _humidityStatus; }
            set { SetProperty(ref _humidityStatus, value, "HumidityStatus"); }
        }

        private bool _humidityVisible;
        public bool HumidityVisible
        {
            get { return _humidityVisible; }
            set { SetProperty(ref _humidityVisible, value, "HumidityVisible"); }
        }

        private bool _fansStatus;
        /// <summary>
        /// 风扇
        /// </summary>
        public bool FansStatus
        {
            get { return _fansStatus; }
            set { SetProperty(ref _fansStatus, value, "FansStatus"); }
        }

        private bool _fanVisible;
        public bool FanVisible
        {
            get { return _fanVisible; }
            set { SetProperty(ref _fanVisible, value, "FanVisible"); }
        }

        private bool _monitorStatus;
        /// <summary>
        /// 监控卡
        /// </summary>
        public bool MonitorStatus
        {
            get { return _monitorStatus; }
            set { SetProperty(ref _monitorStatus, value, "MonitorStatus"); }
        }

        private bool _monitorVisible;
        public bool MonitorVisible
        {
            get { return _monitorVisible; }
            set { SetProperty(ref _monitorVisible, value, "MonitorVisible"); }
        }
    }
}
