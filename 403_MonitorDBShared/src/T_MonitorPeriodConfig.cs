using SQLite;
using System;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// There is no ScreenKey on this table, so these settings are shared rather than per screen;
    /// nothing here stops two rows from having the same PeriodType.
    /// </summary>
    public class T_MonitorPeriodConfig : DBModel
    {

        /// <summary>
        /// 刷新周期类型
        /// </summary>
        public int PeriodType { get; set; }

        /// <summary>
        /// 刷新周期：秒
        /// </summary>
        public int RefreshPeriod { get;  set; }

        /// <summary>
        /// 穿透校准时，客户端每个监控刷新周期内会执行若干次校准操作，校准频率为一分钟一次，每次间隔1秒
        /// Tuple<int,int>:为一组，Item1-页数，Item2-发起穿透校准次数
        /// </summary>
        public string CycleConfigs { get;  set; }

        /// <summary>
        /// 允许读取失败次数，如果超过该次数还未读取到有效值，则返回劣质数据
        /// </summary>
        public int ErrorReadCount { get;  set; }
    }
}
