/*
 * Holds one typed database accessor per table model and fills them all at construction. The
 * constructor calls Initilize, which asks the derived class's abstract GetAccesser for an accessor
 * of each model type. It stores each one in a property whose setter is private, so outside code
 * can only read them. Because GetAccesser is called from the base constructor, it runs before the
 * derived constructor body. Anything it relies on must therefore already be set by field
 * initializers.
 */
using Monitor.DB.Shared.Models;

namespace Monitor.DB.Shared
{
    public abstract class DBContextBase
    {
        #region 表


        /// <summary>
        /// Like every accessor property here, it is assigned only inside Initilize.
        /// </summary>
        public IDBAccesser<T_ScreenInfo> ScreenInfo { get; private set; }

        public IDBAccesser<T_ScreenMonitorConfig> ScreenMonitorConfig { get; private set; }

        public IDBAccesser<T_ScreenTopology> ScreenTopology { get; private set; }

        public IDBAccesser<T_AlarmConfig> AlarmConfig { get; private set; }

        public IDBAccesser<T_AlarmParameter> AlarmParameter { get; private set; }

        public IDBAccesser<T_ParameterConfig> ParameterConfig { get; private set; }
        public IDBAccesser<T_SmartBrightConfig> SmartBrightConfig { get; private set; }
        public IDBAccesser<T_Strategy> Strategy { get; private set; }
        public IDBAccesser<T_ScreenSenderMonitor> ScreenSenderMonitor { get; private set; }
        public IDBAccesser<T_ScreenScanBDMonitor> ScreenScanBDMonitor { get; private set; }
        /// <summary>
        /// 监控周期配置表
        /// </summary>
        public IDBAccesser<T_MonitorPeriodConfig> MonitorPeriodConfig { get; private set; }

        /// <summary>
        /// UI实时监控相关配置表
        /// </summary>
        public IDBAccesser<T_UIRealTimeConfig> UIRealTimeConfig { get; private set; }

        /// <summary>
        /// 抽查配置表
        /// </summary>
        public IDBAccesser<T_SpotCheckConfig> SpotCheckConfig { get; private set; }

        /// <summary>
        /// Key-Value
        /// </summary>
        public IDBAccesser<T_KeyValue> KeyValue { get; private set; }

        #endregion










        #region ctor

        /// <summary>
        /// Every property stays null until Initilize returns, and an override of Initilize that
        /// skips the base call leaves them null.
        /// </summary>
        public DBContextBase()
        {
            Initilize();
        }

        #endregion









        #region 方法

        /// <summary>
        /// 获取访问器
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <returns></returns>
        public abstract IDBAccesser<TModel> GetAccesser<TModel>() where TModel : new();


        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Initilize()
        {
            // Each model type passed here meets the new() constraint of GetAccesser through its
            // parameterless constructor. A table property added above needs its own line here, or
            // it stays null.
            ScreenMonitorConfig = GetAccesser<T_ScreenMonitorConfig>();
            ScreenInfo = GetAccesser<T_ScreenInfo>();
            ScreenTopology = GetAccesser<T_ScreenTopology>();
            AlarmConfig = GetAccesser<T_AlarmConfig>();
            AlarmParameter = GetAccesser<T_AlarmParameter>();
            ParameterConfig = GetAccesser<T_ParameterConfig>();
            SmartBrightConfig = GetAccesser<T_SmartBrightConfig>();
            Strategy = GetAccesser<T_Strategy>();
            ScreenSenderMonitor = GetAccesser<T_ScreenSenderMonitor>();
            ScreenScanBDMonitor = GetAccesser<T_ScreenScanBDMonitor>();
            MonitorPeriodConfig = GetAccesser<T_MonitorPeriodConfig>();
            UIRealTimeConfig = GetAccesser<T_UIRealTimeConfig>();
            SpotCheckConfig = GetAccesser<T_SpotCheckConfig>();
            KeyValue = GetAccesser<T_KeyValue>();
        }

        #endregion
    }
}
