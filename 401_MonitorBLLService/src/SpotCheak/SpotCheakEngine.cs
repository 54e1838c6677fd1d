/*
 * Keeps the spot-check schedule in line with configuration. Whenever the SpotCheakConfig provider
 * reports a change, it deletes every spot-check cycle and schedules one job per current config,
 * each bundled with the shared notifier. Dispose detaches from the provider and removes all
 * cycles.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.Ioc;
using System;
using System.Collections.Generic;
namespace Monitor.BLL.Service.SpotCheak
{
    public class SpotCheakEngine:IDisposable
    {
        private ISpotCheakConfigProvider _provider;

        private ISpotCheakNotify _notify;

        #region Ctor

        public SpotCheakEngine()
        {
           _provider= SystemConfigProviderService.Service.GetProvider("SpotCheakConfig") as ISpotCheakConfigProvider;
           _notify= Ioc.Ioc.Get<SpotCheakMessageNotify>();
           _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;
        }

        public SpotCheakEngine(ISpotCheakConfigProvider provider,ISpotCheakNotify notify)
        {
            _provider = provider;
            _notify = notify;
            _provider.OnScreenMonitorConfigChanged += _provider_OnScreenMonitorConfigChanged;
        }

        #endregion

        void _provider_OnScreenMonitorConfigChanged(object sender, SpotCheckConfigChangeEventArgs e)
        {
           // The configs are re-read from the provider rather than taken from the event arguments.
           var  spotCheckConfigs= _provider.GetConfigs();
            InitCycleSpotCheak(spotCheckConfigs);
        }

        private void InitCycleSpotCheak(List<SpotCheckConfig> configs)
        {
            // Deleting everything first makes each change a full rebuild: with configs A and B
            // before and only B after, A's job is gone and B's is recreated once.
            SpotCheckJobService.Service.DeleteALLCycle();
            if (configs!=null &&configs .Count >0)
            {
                foreach (var config in configs )
	            {
                    SpotCheckJobConfig jobconfig = new SpotCheckJobConfig()
                    {
                        CheckConfig = config,
                        Notify = _notify,
                    };
                    // Each job receives its config and notifier through SpotCheckJobConfig, which
                    // CycleSpotCheak later reads back from its job data.
                    SpotCheckJobService.Service.ConfigCycle(jobconfig);

	            }
            }
        }
        public void Dispose()
        {
            _provider.OnScreenMonitorConfigChanged -= _provider_OnScreenMonitorConfigChanged;
            SpotCheckJobService.Service.DeleteALLCycle();
        }
    }
}
