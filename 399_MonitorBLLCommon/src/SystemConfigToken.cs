/*
 * Holds the keys under which configuration entries are stored. Most keys are formats with one {0}
 * slot that the static getters fill with the sn argument through string.Format. For example,
 * GetStrategyConfigToken("A1") gives "StrategyConfig#A1". SmartBrightConfigToken and
 * NovaICareConfigToken are fixed keys with no slot.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 系统配置key
    /// </summary>
    public class SystemConfigToken
    {
        public const string DefineMonitorConfigToken = "SystemMonitorPeriodConfig";
        public const string ScreenMonitorConfigToken = "ScreenMonitorConfig#{0}";
        public const string AlarmConfigConfigToken = "AlarmConfig#{0}";
        public const string MonitorReadTypeConfigToken = "MonitorReadTypeConfigToken#{0}";
        public const string StrategyConfigToken = "StrategyConfig#{0}";
        public const string SmartBrightConfigKey = "SmartBrightConfigToken#{0}";
        public const string SystemUIRealTimeConfigKey = "SystemUIRealTimeConfig#{0}";
        /// <summary>
        /// SpotCheckConfig#{0} and SpotCheakConfig#{0} differ in spelling, so
        /// GetSpotCheckConfigToken and GetSpotCheakConfigKey produce different keys for the same sn
        /// and reach separate entries.
        /// </summary>
        public const string SpotCheckConfigKey = "SpotCheckConfig#{0}";

        public const string SmartBrightConfigToken = "SmartBrightConfig";

        public const string NovaICareConfigToken = "NovaICareConfigToken";

        public const String SystemSpotCheakConfigKey = "SpotCheakConfig#{0}";



        /// <summary>
        /// 获取智能模式下获取点检信息的key
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static string GetSpotCheckConfigToken(string sn) 
        {
            // With a null sn, string.Format inserts nothing, so the key is just the prefix ending
            // in #.
            return string.Format(SpotCheckConfigKey, sn);
        }

        public static string GetAlarmConfigConfigToken(string sn)
        {
            return string.Format(AlarmConfigConfigToken, sn);
        }
        /// <summary>
        /// 获取GetScreenMonitorConfigToken
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static string GetScreenMonitorConfigToken(string sn)
        {
            return string.Format(ScreenMonitorConfigToken, sn);
        }
        /// <summary>
        /// 获取发送卡监控数据读取方式
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static string GetMonitorReadTypeConfigToken(string sn)
        {
            return string.Format(MonitorReadTypeConfigToken, sn);
        }
        /// <summary>
        /// 获取策略配置
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static string GetStrategyConfigToken(string sn)
        {
            return string.Format(StrategyConfigToken, sn);
        }
        /// <summary>
        /// 获取智能亮度配置的key
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        public static string GetSmartBrightConfigKey(string sn) 
        {
            return string.Format(SmartBrightConfigKey, sn);
        }

        /// <summary>
        /// 获取智能亮度配置的key
        /// </summary>
        /// <returns></returns>
        public static string GetSmartBrightConfigToken()
        {
            // Unlike GetSmartBrightConfigKey, this takes no sn and returns the single fixed key
            // SmartBrightConfig, not the per-sn SmartBrightConfigToken#{0} format.
            return SmartBrightConfigToken;
        }



        public static string GetSystemUIRealTimeConfigKey(string sn)
        {
            return string.Format(SystemUIRealTimeConfigKey, sn);
        }

        public static string GetSpotCheakConfigKey(string sn) 
        {
            return string.Format(SystemSpotCheakConfigKey, sn);
        }
    }
}
