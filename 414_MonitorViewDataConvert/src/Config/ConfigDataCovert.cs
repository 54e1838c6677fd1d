/*
 * Converts the default screen refresh settings between the service's SystemMonitorPeriodConfig and
 * the RefreshConfig view model. The stored period in seconds is split into hours, minutes and
 * seconds on read and recombined on save. Period types are mapped by two switch methods, and the
 * service is resolved from the container on each call.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service;

namespace Monitor.View.DataConvert.Config
{
    /// <summary>
    /// 配置数据
    /// </summary>
    public class ConfigDataCovert
    {
        private IScreenMonitorConfigGet GetManagerService()
        {
            return Ioc.Ioc.Get<IScreenMonitorConfigGet>();
        }

        public View.Mode.Configure.RefreshConfig GetScreenConfig()
        {
            var result = new View.Mode.Configure.RefreshConfig();
            SystemMonitorPeriodConfig screenConfig = GetManagerService().GetDefineScreenConfig();
            result.RefreshCategory = GetRefreshCategory(screenConfig.PeriodType);
            // Worked example: a RefreshPeriod of 3725 gives 3725 / 3600 = 1 hour, (3725 % 3600) /
            // 60 = 125 / 60 = 2 minutes, and 125 % 60 = 5 seconds. Hours are not capped, so
            // periods longer than a day stay in hours.
            result.RefreshPeriodHour = screenConfig.RefreshPeriod / 3600;
            result.RefreshPeriodMin = (screenConfig.RefreshPeriod % 3600) / 60;
            result.RefreshPeriodSecond = (screenConfig.RefreshPeriod % 3600) % 60;
            result.CycleConfigs = screenConfig.CycleConfigs;
            result.ErrorReadCount = screenConfig.ErrorReadCount;
            return result;
        }

        public bool SetScreenConfig(Mode.Configure.RefreshConfig refreshConfig)
        {
            if (refreshConfig != null)
            {
                var config = new SystemMonitorPeriodConfig();
                config.PeriodType = SetRefreshCategory(refreshConfig.RefreshCategory);
                config.ErrorReadCount = refreshConfig.ErrorReadCount;
                // This is the inverse of the split, so 1 h 2 min 5 s gives 3600 + 120 + 5 = 3725.
                // The components are not range-checked, so 90 minutes saves as 5400 and later
                // reads back as 1 h 30 min.
                config.RefreshPeriod = refreshConfig.RefreshPeriodHour * 3600 + refreshConfig.RefreshPeriodMin * 60 + refreshConfig.RefreshPeriodSecond;
                config.CycleConfigs = refreshConfig.CycleConfigs;
                return GetManagerService().SaveDefineScreenConfig(config);
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Unlisted period types fall back to None. Because SetRefreshCategory maps None to
        /// UNCYCLE, such a value is saved back as UNCYCLE.
        /// </summary>
        private Monitor.View.Mode.Configure.RefreshType GetRefreshCategory(MonitorPeriodType PeriodType)
        {
            switch (PeriodType)
            {
                case MonitorPeriodType.UNCYCLE:
                    return Mode.Configure.RefreshType.None;
                case MonitorPeriodType.PATROL:
                    return Mode.Configure.RefreshType.Self;
                case MonitorPeriodType.BATCH:
                    return Mode.Configure.RefreshType.Group;
                default:
                    return Mode.Configure.RefreshType.None;
            }
        }

        /// <summary>
        /// This is the inverse of GetRefreshCategory for the three named values. Any other
        /// RefreshType also becomes UNCYCLE.
        /// </summary>
        private MonitorPeriodType SetRefreshCategory(Monitor.View.Mode.Configure.RefreshType refreshType)
        {
            switch (refreshType)
            {
                case Monitor.View.Mode.Configure.RefreshType.None:
                    return MonitorPeriodType.UNCYCLE;
                case Monitor.View.Mode.Configure.RefreshType.Self:
                    return MonitorPeriodType.PATROL;
                case Monitor.View.Mode.Configure.RefreshType.Group:
                    return MonitorPeriodType.BATCH;
                default:
                    return MonitorPeriodType.UNCYCLE;
            }
        }
    }
}
