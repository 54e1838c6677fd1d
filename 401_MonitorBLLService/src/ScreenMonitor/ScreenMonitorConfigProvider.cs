/*
 * Keeps the screen monitor reader configs up to date when screens or the monitor period change,
 * and hands them out on request. Each constructor gets a screen-change provider and a
 * period-config provider and subscribes to both. The first constructor looks the providers up by
 * name; the other takes them as arguments. A screen change first saves which addresses are valid
 * through the config getter. After that, and also on any period change, ConfigChange rereads the
 * valid configs and raises OnScreenMonitorConfigChanged. Callers can also ask directly for the
 * valid configs, the period config or the read type config of one address.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Service.ScreenMonitor
{
    [ConfigProvider("ScreenMonitorConfig")]
    internal class ScreenMonitorConfigProvider : IScreenMonitorConfigProvider
    {
        private Monitor.BLL.BaseService.IScreenInfoGet _screenGeter;//提供获取屏信息的类

        private IScreenMonitorConfigGet _configGeter;

        private Monitor.BLL.Service.ConfigCenter.IMonitorReadTypeConfigGet _readTypeGeter;//提供获取读取配置的类

        public event EventHandler<ScreenMonitorConfigChangerEventArgs> OnScreenMonitorConfigChanged;
        /// <summary>
        /// default
        /// </summary>
        /// <param name="configGet"></param>
        public ScreenMonitorConfigProvider(IScreenMonitorConfigGet configGet)
        {
            // The providers registered under these names must implement these interfaces, because
            // "as" gives null otherwise and the lines below dereference both.
            _screenChangeProvider = SystemConfigProviderService.Service.GetProvider("SystemScreenChanged") as ISystemScreenChangeProvider;
            _periodConfigProvider = SystemConfigProviderService.Service.GetProvider("SystemMonitorPeriodConfig") as ISystemMonitorPeriodConfigProvider;

            _configGeter = configGet;
            _screenGeter = _screenChangeProvider.GetScreenInfoGeter();

            // Removing the handler before adding it keeps this instance from being subscribed
            // twice to the same provider.
            _screenChangeProvider.OnScreenMonitorConfigChanged -= _screenChangeProvider_OnScreenMonitorConfigChanged;
            _screenChangeProvider.OnScreenMonitorConfigChanged += _screenChangeProvider_OnScreenMonitorConfigChanged;

            _periodConfigProvider.OnScreenMonitorConfigChanged -= _periodConfigProvider_OnScreenMonitorConfigChanged;
            _periodConfigProvider.OnScreenMonitorConfigChanged += _periodConfigProvider_OnScreenMonitorConfigChanged;
            // This constructor resolves the read-type getter up front; the other leaves it to be
            // resolved on first use in GetMonitorReadTypeConfig.
            _readTypeGeter = Ioc.Ioc.Get<IMonitorReadTypeConfigGet>();

        }

        /// <summary>
        /// A period change carries no screen list, so it only triggers the reread and re-raise done
        /// by ConfigChange.
        /// </summary>
        private void _periodConfigProvider_OnScreenMonitorConfigChanged(object sender, SystemMonitorPeriodConfigChangerEventArgs e)
        {
            ConfigChange("");
        }

        /// <summary>
        /// Test使用
        /// </summary>
        /// <param name="changeProvider"></param>
        /// <param name="periodProvider"></param>
        /// <param name="configGet"></param>
        public ScreenMonitorConfigProvider(ISystemScreenChangeProvider changeProvider, ISystemMonitorPeriodConfigProvider periodProvider, IScreenMonitorConfigGet configGet)
        {
            // Same wiring as the other constructor, but the caller supplies the providers, so
            // SystemConfigProviderService is not used.
            _configGeter = configGet;
            _screenChangeProvider = changeProvider;
            _periodConfigProvider = periodProvider;

            _screenGeter = changeProvider.GetScreenInfoGeter();

            _screenChangeProvider.OnScreenMonitorConfigChanged -= _screenChangeProvider_OnScreenMonitorConfigChanged;
            _screenChangeProvider.OnScreenMonitorConfigChanged += _screenChangeProvider_OnScreenMonitorConfigChanged;
            _periodConfigProvider.OnScreenMonitorConfigChanged -= _periodConfigProvider_OnScreenMonitorConfigChanged;
            _periodConfigProvider.OnScreenMonitorConfigChanged += _periodConfigProvider_OnScreenMonitorConfigChanged;
        }
        private ISystemScreenChangeProvider _screenChangeProvider;
        private ISystemMonitorPeriodConfigProvider _periodConfigProvider;

        #region [函数]
        /// <summary>
        /// A null or empty change set does nothing: nothing is saved and no event is raised.
        /// </summary>
        private void _screenChangeProvider_OnScreenMonitorConfigChanged(object sender, SystemScreenChangeEventArgs e)
        {
            if (e.Changes != null && e.Changes.Count > 0)
            {
                var addAddress = new List<ScreenAddress>();
                var removeAddress = new List<ScreenAddress>();

                foreach (var change in e.Changes)
                {
                    switch (change.ChangeType)
                    {
                        case ItemChangeType.Add:
                            addAddress.Add(change.Address);
                            break;
                        // A changed screen goes into the add list like a new one, and change types
                        // not listed here are skipped. For example, an Add for screen A plus a
                        // Romove for screen B saves [A] as added and [B] as removed, then reloads
                        // once.
                        case ItemChangeType.Change:
                            addAddress.Add(change.Address);
                            break;
                        case ItemChangeType.Romove:
                            removeAddress.Add(change.Address);
                            break;
                    }
                }
                // The save runs before ConfigChange, so the configs it rereads are fetched after
                // the new added and removed addresses are stored.
                _configGeter.SaveScreenConfigIsValid(addAddress, removeAddress);
                ConfigChange("");
            }
        }

        /// <summary>
        /// The token is not used. The configs are read even when nobody is subscribed.
        /// </summary>
        public void ConfigChange(object tocken)
        {
            List<ScreenMonitorReaderConfig> configs = GetConfigs();

            if (OnScreenMonitorConfigChanged != null)
            {
                OnScreenMonitorConfigChanged(this, new ScreenMonitorConfigChangerEventArgs { Configs = configs });
            }
        }

        /// <summary>
        /// Keeps only the entries whose IsValid is true. A null or empty source gives null, but a
        /// non-empty source with no valid entries gives an empty list, so callers must handle both.
        /// </summary>
        public List<ScreenMonitorReaderConfig> GetConfigs()
        {
            var source = _configGeter.GetScreenConfigs();
            if (source != null && source.Count > 0)
            {
                var configs = source.Where(a => a.IsValid).Select(a => a).ToList();
                return configs;
            }
            return null;
        }
        public SystemMonitorPeriodConfig GetSystemMonitorPeriodConfig()
        {
            // Takes the first entry without a check, so the period provider must return at least
            // one config; SystemMonitorPeriodConfigProvider returns exactly one.
            return _periodConfigProvider.GetConfigs()[0];
        }

        public MonitorReadTypeConfig GetMonitorReadTypeConfig(ScreenAddress address)
        {
            if (_readTypeGeter == null)
            {
                _readTypeGeter = Ioc.Ioc.Get<IMonitorReadTypeConfigGet>();
            }
            return _readTypeGeter.GetMonitorReadTypeConfig(address);
        }
        #endregion

    }
}
