/*
 * Supplies the system monitor period config from the screen monitor config getter and announces it
 * on request. GetConfigs wraps the getter's GetDefineScreenConfig result in a one-element list.
 * ConfigChange raises OnScreenMonitorConfigChanged with that single entry.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System;

namespace Monitor.BLL.Service.ScreenMonitor
{
    [ConfigProvider("SystemMonitorPeriodConfig")]
    internal class SystemMonitorPeriodConfigProvider : ISystemMonitorPeriodConfigProvider
    {

        #region [结构]
        private IScreenMonitorConfigGet _configGet;


        public event EventHandler<SystemMonitorPeriodConfigChangerEventArgs> OnScreenMonitorConfigChanged;
        #endregion

        public SystemMonitorPeriodConfigProvider(IScreenMonitorConfigGet configget)
        {
            _configGet = configget;
        }

        public System.Collections.Generic.List<SystemMonitorPeriodConfig> GetConfigs()
        {
            return new System.Collections.Generic.List<SystemMonitorPeriodConfig> { _configGet.GetDefineScreenConfig() };
        }

        /// <summary>
        /// The token is not used. The config is read again on each call, and only when someone is
        /// subscribed.
        /// </summary>
        public void ConfigChange(object tocken)
        {
            if (OnScreenMonitorConfigChanged != null)
            {
                OnScreenMonitorConfigChanged(this, new SystemMonitorPeriodConfigChangerEventArgs { Config = GetConfigs()[0] });
            }
        }
    }
}
