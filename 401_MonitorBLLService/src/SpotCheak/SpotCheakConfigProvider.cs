/*
 * Supplies spot-check configurations under the SpotCheakConfig provider name and raises
 * OnScreenMonitorConfigChanged with the full configuration list whenever ConfigChange is called.
 * Configs come from an ISpotCheakConfigGet, either resolved from Ioc or passed to the constructor.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;
using System;
using System.Collections.Generic;
namespace Monitor.BLL.Service.SpotCheak
{
    [ConfigProvider("SpotCheakConfig")]
    public class SpotCheakConfigProvider : ISpotCheakConfigProvider
    {
        private ISpotCheakConfigGet _configGet;

        public SpotCheakConfigProvider()
        {
            _configGet = Ioc.Ioc.Get<ISpotCheakConfigGet>();
        }

        public SpotCheakConfigProvider(ISpotCheakConfigGet configget)
        {
            _configGet = configget;
        }



        #region IConfigProvider Task

        public void ConfigChange(object tocken)
        {
            // The token is not used: every change republishes all configs, and nothing happens
            // when there are no subscribers.
            if (OnScreenMonitorConfigChanged != null)
            {
                OnScreenMonitorConfigChanged(this, new SpotCheckConfigChangeEventArgs { SpotConfigs = GetConfigs() });
            }
        }

        #endregion


        #region ISpotCheakConfigProvider Members

        public event EventHandler<SpotCheckConfigChangeEventArgs> OnScreenMonitorConfigChanged;

        public List<SpotCheckConfig> GetConfigs()
        {
            // Returns null rather than an empty list when no config reader is set.
            if (_configGet != null)
            {
                return _configGet.GetSpotCheakConfigs();
            }
            return null;
        }

        

        #endregion
    }
}
