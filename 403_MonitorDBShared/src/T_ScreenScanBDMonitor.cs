using SQLite;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// 屏幕扫描BD监控表
    /// </summary>
    public class T_ScreenScanBDMonitor : ScreenIsPrimaryModelsBase
    {
        /// <summary>
        /// 需要监控的地址
        /// </summary>
        public string AddressStr { get; set; }



        /// <summary>
        /// 是否粗暴形式读取地址
        /// </summary>
        public bool IsFormRudeAddress { get; set; }



        /// <summary>
        /// 扫描卡的监控表
        /// </summary>
        public string ScanBDMonitorTablesStr { get; set; }



        /// <summary>
        /// 智能模组的监控表
        /// </summary>
        public string SmartModelMonitorTablesStr { get; set; }
    }
}
