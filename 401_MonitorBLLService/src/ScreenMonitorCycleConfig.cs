using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;


namespace Monitor.BLL.Service
{
    /// <summary>
    /// 屏体监控周期配置
    /// </summary>
    class ScreenMonitorCycleConfig
    {
        /// <summary>
        /// 屏体监控周期关键字
        /// </summary>
        public static string ScreenCycleConfigTag = "ScreenMonitorCycleConfig";
        /// <summary>
        /// 屏体地址
        /// </summary>
        public ScreenAddress Address
        {
            get;
            set;
        }
        /// <summary>
        /// 屏体监控时间周期配置
        /// </summary>
        public SystemMonitorPeriodConfig PeriodConfig
        {
            get;
            set;
        }
        /// <summary>
        /// 屏体监控信息读取
        /// </summary>
        public IScreenMonitorReader MonitorReader
        {
            get;
            set;
        }
        /// <summary>
        /// 屏体监控配置
        /// </summary>
        public ScreenMonitorReaderConfig Config
        {
            get;
            set;
        }
        /// <summary>
        /// 特殊标记 当前程序没有用到
        /// </summary>
        public object ShadowInstance
        {
            get;
            set;
        }
    }

}
