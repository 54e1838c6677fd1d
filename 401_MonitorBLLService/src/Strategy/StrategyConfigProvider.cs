/*
 * Supplies strategy configurations, registered under the StrategyConfig provider name. It reads
 * them from an IStrategyConfigGet resolved from the IoC container and republishes them through an
 * event whenever a change is signalled.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Strategy
{
    [ConfigProvider("StrategyConfig")]
    class StrategyConfigProvider:
        IStategyConfigProvider
       
    {
        IStrategyConfigGet _configGet = null;

        public event EventHandler<StrategyConfigChangeEventArgs> OnScreenMonitorConfigChanged;

    

        public StrategyConfigProvider()
        {
            _configGet = Ioc.Ioc.Get<IStrategyConfigGet>();
        }

        /// <summary>
        /// The token is ignored; subscribers always receive a fresh read of all configs, not just
        /// the changed ones.
        /// </summary>
        public void ConfigChange(object tocken)
        {
            if(this.OnScreenMonitorConfigChanged!=null){
                this.OnScreenMonitorConfigChanged(this, new StrategyConfigChangeEventArgs()
                {
                    Conifgs =this.GetConfigs()
                });
            }
        }

        public  List<StrategyConfig> GetConfigs()
        {
            if (_configGet != null)
            {
                return _configGet.GetStrategyConfigs();
            }

            // Null when no getter was resolved, so subscribers may receive null configs.
            return null;
        }
    }

    class  StrategyConfigChangeEventArgs:ConfigChangeEventArgs
    {
        public List<StrategyConfig> Conifgs { get; set; }
    }
}
