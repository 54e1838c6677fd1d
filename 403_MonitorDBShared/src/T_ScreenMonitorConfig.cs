using SQLite;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// ScreenKey is the primary key, so each screen has at most one row. IsValid here is separate
    /// from T_ScreenInfo.IsValid.
    /// </summary>
    public class T_ScreenMonitorConfig : ScreenIsPrimaryModelBase 
    {
        /// <summary>
        /// 是否开启监控
        /// </summary>
        public bool IsMonitorEnable { get; set; }



        /// <summary>
        /// 监控的参数类型
        /// </summary>
        public string ReadTypes { get; set; }



        /// <summary>
        /// 显示数据是否有效（用于标识Com打开是否成功）
        /// </summary>
        public bool IsValid { get; set; }
    }
}
