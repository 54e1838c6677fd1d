using SQLite;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// 屏幕发送卡监控表
    /// </summary>
    public class T_ScreenSenderMonitor : ScreenIsPrimaryModelsBase
    {
        /// <summary>
        /// 发送卡的COM
        /// </summary>
        public string SenderCom { get; set; }



        /// <summary>
        /// 发送卡的Index
        /// </summary>
        public byte SenderIndex { get; set; }



        /// <summary>
        /// 发送卡的监控配置表
        /// </summary>
        public string SenderMonitorTablesStr { get; set; }
    }
}
