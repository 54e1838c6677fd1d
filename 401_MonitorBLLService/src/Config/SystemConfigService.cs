/*
 * Serves per-screen configuration (monitoring period, screen reader, alarm, input read type,
 * strategy, smart brightness, UI real-time, spot check) and the global iCare and email settings,
 * layered over IMonitorDBService with an in-memory CacheManager in front. Most per-screen getters
 * look up the cache under a token built from the screen's SN, then the database, then a
 * DefineConfigFactory default, and several write the result back to both cache and database so a
 * default is stored on first read. Savers update cache and database and then call the provider
 * service's ConfigChange with the matching token, which reaches whatever trigger that service has
 * registered. Some saves also edit and save the screen reader config, which sends a second
 * notification under the screen's token. The bulk getters load configs for every screen reported
 * by IScreenInfoGet and refresh the cache with them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.BLL.Common;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Common;
using Monitor.BLL.DefineConfig;
using Monitor.BLL.BaseService;
using System.Threading;
using Monitor.Ioc;
using MonitorCommon;

namespace Monitor.BLL.Service.Config
{
    /// <summary>
    /// 系统配置数据操作类
    /// </summary>
    public class SystemConfigService : ISystemConfigService,
         IScreenMonitorConfigGet, IAlarmConfigGet, IMonitorReadTypeConfigGet
       , INovaICareConfigGet, ISendEmailConfig, IStrategyConfigGet, ISmartBrightConfigGet, ISystenUIConfigGet,ISpotCheakConfigGet
    {

        IMonitorDBService _dbService;
        IConfigProviderService _providerService;
        IScreenInfoGet _screenGet;
        /// <summary>
        /// The parameterless constructor takes the database service from the Ioc container and uses
        /// the shared SystemConfigProviderService instance.
        /// </summary>
        public SystemConfigService() : this(Ioc.Ioc.Get<IMonitorDBService>(), SystemConfigProviderService.Service)
        {

        }

        public SystemConfigService(IMonitorDBService dbService, IConfigProviderService pservice)
        {

            // The screen lookup always comes from the Ioc container, even when the other two
            // services are passed in.
            _screenGet = Ioc.Ioc.Get<IScreenInfoGet>();
            _dbService = dbService;
            _providerService = pservice;
        }

        public IConfigProviderService GetProviderService()
        {
            return _providerService;
        }

        public IConfigProvider GetProvider(string token)
        {
            return _providerService.GetProvider(token);
        }

        /// <summary>
        /// Holds every config type of this service in one cache; each lookup checks the item's type
        /// as well as the key, since different types share this store.
        /// </summary>
        CacheManager<ConfigBase> _cache = new CacheManager<ConfigBase>();
        #region 用户待机监控配置


        /// <summary>
        /// 获取用户待机监控配置
        /// </summary>
        /// <returns></returns>
        public SystemMonitorPeriodConfig GetDefineScreenConfig()
        {
            // A single fixed key, so there is one monitoring period config for the whole system
            // rather than one per screen.
            var o = _cache.GetItem("SystemMonitorPeriodConfig");
            if (o != null && o is SystemMonitorPeriodConfig)
            {
                return o as SystemMonitorPeriodConfig;
            }
            var config = _dbService.GetMonitorConfig();
            if (config == null)
            {
                config = DefineConfigFactory.GetDefinePeriodConfig();
            }
            _cache.PutItem(config);
            // The config is written to the database on every cache miss, including when it was
            // just read from there; this is what stores the default on first use.
            _dbService.SaveMonitorConfigDTO(config);
            return config;
        }

        /// <summary>
        /// 保存用户待机监控配置
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveDefineScreenConfig(SystemMonitorPeriodConfig config)
        {
            var o = _cache.GetItem("SystemMonitorPeriodConfig");
            if (o != null && o is SystemMonitorPeriodConfig)
            {
                var v = (o as SystemMonitorPeriodConfig);
            }
            _cache.PutItem(config);
            _dbService.SaveMonitorConfigDTO(config);
            // Notifies under the same fixed token with an empty placeholder object, so triggers
            // learn only that the config changed, not what it holds.
            _providerService.ConfigChange("SystemMonitorPeriodConfig", new object());
            return true;
        }
        #endregion

        #region 客户端配置

        /// <summary>
        /// 获取指定地址客户端的配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public ScreenMonitorReaderConfig GetScreenConfig(ScreenAddress address)
        {
            // The cache key depends only on the SN, so two addresses with the same SN share one
            // cached config.
            var key = SystemConfigToken.GetScreenMonitorConfigToken(address.SN);
            var o = _cache.GetItem(key);
            if (o != null && o is ScreenMonitorReaderConfig)
            {
                return o as ScreenMonitorReaderConfig;
            }
            var config = _dbService.GetScreenMonitorConfig(address);

          

            if (config == null)
            {
                // With no stored row, a default built for this address is used and, by the save
                // below, persisted.
                config =DefineConfigFactory.GetDefineMonitorReaderConfig (address);
            }

            _cache.PutItem(config);
            _dbService.SaveScreenMonitorConfigDTO(config);

            return config;
        }

        /// <summary>
        /// 保存指定客户端配置
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveScreenConfig(ScreenMonitorReaderConfig config)
        {
            // Unlike SaveScreenConfigNotConfigChange, this version notifies the provider service
            // under the screen's token after saving.
            var key = SystemConfigToken.GetScreenMonitorConfigToken(config.ScreenAddress.SN);
            var o = _cache.GetItem(key);
            if (o != null && o is ScreenMonitorReaderConfig)
            {
                var v = (o as ScreenMonitorReaderConfig);
            }
            _cache.PutItem(config);
            _dbService.SaveScreenMonitorConfigDTO(config);
            _providerService.ConfigChange(key, new object());
            return true;
        }

        /// <summary>
        /// 保存指定客户端配置(配置更新时不通知生产者)
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveScreenConfigNotConfigChange(ScreenMonitorReaderConfig config)
        {
            // Same cache and database update as SaveScreenConfig but without ConfigChange, so no
            // trigger reacts.
            var key = SystemConfigToken.GetScreenMonitorConfigToken(config.ScreenAddress.SN);
            var o = _cache.GetItem(key);
            if (o != null && o is ScreenMonitorReaderConfig)
            {
                var v = (o as ScreenMonitorReaderConfig);
            }
            _cache.PutItem(config);
            _dbService.SaveScreenMonitorConfigDTO(config);
            return true;
        }


        public List<ScreenMonitorReaderConfig> GetScreenConfigs()
        {
            // Refreshes the cache for the screens the database returns; unlike GetScreenConfig it
            // adds no defaults and writes nothing back, and may return null.
            var configs = _dbService.GetScreenMonitorConfigs(GetSystemScreenAddress());
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    _cache.PutItem(config);
                }

            }
            return configs;
        }

        /// <summary>
        /// Each address goes through GetScreenConfig, so a screen with no stored config first gets
        /// a default saved; the flag is then saved without notification. An address in both lists
        /// ends up invalid because notvalid is handled second, and the method returns true in every
        /// case.
        /// </summary>
        public bool SaveScreenConfigIsValid(List<ScreenAddress> validlist, List<ScreenAddress> notvalid)
        {
            if (validlist != null) {
                foreach(var address in validlist)
                {
                    var config = GetScreenConfig(address);
                    config.IsValid = true;
                    SaveScreenConfigNotConfigChange(config);
                }
            }




            if (notvalid != null)
            {
                foreach (var address in notvalid)
                {
                     var config = GetScreenConfig(address);
                    config.IsValid = false;
                    SaveScreenConfigNotConfigChange(config);
                }
            }
            return true;
        }
        #endregion

        #region 报警配置


 
        public List<AlarmConfig> GetAlarmConfigs()
        {
            List<AlarmConfig> configs = new List<AlarmConfig>();
            // The empty list made above is replaced by the database result, which may be null;
            // callers get that value as is.
            configs = _dbService.GetAlarmConfigDTOs(GetSystemScreenAddress());
            if (configs != null && configs.Count > 0)
            {
                foreach (var config in configs)
                {
                    _cache.PutItem(config);
                }
            }
            return configs;
        }

        public AlarmConfig GetAlarmConfig(ScreenAddress address)
        {
            // A cache hit counts only when the entry under the alarm token is an AlarmConfig;
            // otherwise the database, then a default, is used and written back to both stores.
            var obj = _cache.GetItem(SystemConfigToken.GetAlarmConfigConfigToken(address.SN));
            if (obj != null &&obj is AlarmConfig)
            {
                return obj as AlarmConfig;
            }
            AlarmConfig config = _dbService.GetAlarmConfigDTO(address);
            if (config == null)
            {
                config = DefineConfigFactory.GetDefineAlarmConfig(address);
            }
            _cache.PutItem(config);
            _dbService.SaveAlarmConfigDTO(config);

            return config;
        }

        public bool SaveAlarmConfig(AlarmConfig config)
        {
            // A null config is the only case that returns false.
            if (config == null)
            {
                return false;
            }
            var key =  SystemConfigToken.GetAlarmConfigConfigToken(config.Address.SN);
            var obj = _cache.GetItem(key);
            if (obj != null && obj is AlarmConfig)
            {
                var v = (obj as AlarmConfig);
            }
            _cache.PutItem(config);
            _dbService.SaveAlarmConfigDTO(config);
            _providerService.ConfigChange(key, new object());
            return true;
        }

        public bool SaveAlarmConfigs(List<AlarmConfig> configs)
        {
            // IsListValid decides whether the list is processed at all; when it fails nothing is
            // saved and false is returned.
            if (!configs.IsListValid())
            {
                return false;
            }
            var isSuccess = true;
            for (int i = 0; i < configs.Count; i++)
            {
                // The loop keeps going after a failure; since SaveAlarmConfig only fails on a null
                // item, false here means at least one entry was null while all others were still
                // saved.
                if (!this.SaveAlarmConfig(configs[i]))
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }



        #endregion
        #region 输入源配置
        /// <summary>
        /// Saves the input read type config, then aligns the screen reader config's ReadTypes with
        /// it and saves that too.
        /// </summary>
        public bool SaveMonitorReadTypeConfig(MonitorReadTypeConfig config)
        {
            if (config == null)
            {
                return false;
            }
            var key = SystemConfigToken.GetMonitorReadTypeConfigToken(config.Address.SN);
            var obj = _cache.GetItem(key);
            if (obj != null && obj is MonitorReadTypeConfig)
            {
                var v = (obj as MonitorReadTypeConfig);
            }
            _cache.PutItem(config);
            _dbService.SaveMonitorReadTypeConfigDTO(config);

            //  更新输入源配置
          var  screenConfig = GetScreenConfig(config.Address);
            if (screenConfig != null)
            {
                // Enabled types are added if missing, disabled ones removed if present, and types
                // absent from ConfigTable are left alone: with ReadTypes [A, B] and a table of A
                // disabled, C enabled, the result is [B, C].
                foreach (var parameterConfig in config.ConfigTable)
                {
                    if (parameterConfig.ReadEnable)
                    {
                        if (!screenConfig.ReadTypes.Contains(parameterConfig.ReadType))
                        {
                            screenConfig.ReadTypes.Add(parameterConfig.ReadType);
                        }
                    }
                    else
                    {
                        if (screenConfig.ReadTypes.Contains(parameterConfig.ReadType))
                        {
                            screenConfig.ReadTypes.Remove(parameterConfig.ReadType);
                        }
                    }
                }
            }
           
            // SaveScreenConfig notifies under the screen token first, then the read type token is
            // notified below, so triggers see two changes in that order.
            SaveScreenConfig(screenConfig);
            _providerService.ConfigChange(key, new object());
            return true;
        }

        public bool SaveMonitorReadTypeConfigs(List<MonitorReadTypeConfig> configs)
        {
            if (!configs.IsListValid())
            {
                return false;
            }
            var isSuccess = true;
            for (int i = 0; i < configs.Count; i++)
            {
                // Same failure rule as SaveAlarmConfigs: one null entry makes the result false but
                // the rest are still saved.
                if (!this.SaveMonitorReadTypeConfig(configs[i]))
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

        public List<MonitorReadTypeConfig> GetMonitorReadTypeConfigs()
        {
            List<MonitorReadTypeConfig> configs = new List<MonitorReadTypeConfig>();
            // Fills the cache from the database for all system screens; no defaults are added.
            configs = _dbService.GetMonitorReadTypeConfigsDTOs(GetSystemScreenAddress());
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    _cache.PutItem(config);
                }
            }
            return configs;
        }

        public MonitorReadTypeConfig GetMonitorReadTypeConfig(ScreenAddress address)
        {
            var obj = _cache.GetItem(SystemConfigToken.GetMonitorReadTypeConfigToken(address.SN));
            if (obj != null && obj is MonitorReadTypeConfig)
            {
                return obj as MonitorReadTypeConfig;
            }
            // A miss goes to the database, then to a default, and either result is cached and
            // persisted.
            var config = _dbService.GetMonitorReadTypeConfigDTO(address);
            if (config == null)
            {
                config = DefineConfigFactory.GetDefineReadType(address);
            }
            _cache.PutItem(config);
            _dbService.SaveMonitorReadTypeConfigDTO(config);
            return config;
        }


        public StrategyConfig GetStrategyConfig(ScreenAddress address)
        {
            // Unlike the other per-screen getters, neither the database result nor the default is
            // cached or saved, so every miss reads the database again until a save or
            // GetStrategyConfigs fills the cache.
            var obj = _cache.GetItem(SystemConfigToken.GetStrategyConfigToken(address.SN));
            if (obj != null && obj is StrategyConfig)
            {
                return obj as StrategyConfig;
            }

            var config = _dbService.GetStrategyConfigDTO(address);
            if (config == null)
            {
                config = DefineConfigFactory.GetDefaultStrategyConfig(address);
            }


            return config;
        }




        public bool SaveStrategyConfig(StrategyConfig config)
        {
            if (config == null)
            {
                return false;
            }
            var key = SystemConfigToken.GetStrategyConfigToken(config.Address.SN);
            var obj = _cache.GetItem(key);
            if (obj != null && obj is StrategyConfig)
            {
                var v = (obj as StrategyConfig);
            }
            _cache.PutItem(config);
            _dbService.SaveStrategyConfigDTO(config);
            // Triggers registered for the strategy token of this SN are told of the change after
            // the database write.
            _providerService.ConfigChange(key, new object());
            return true;
        }

        public List<StrategyConfig> GetStrategyConfigs()
        {
            List<StrategyConfig> configs = new List<StrategyConfig>();
            // One of the ways strategy configs enter the cache, since GetStrategyConfig does not
            // cache its result.
            configs = _dbService.GetStrategyConfigDTOs(GetSystemScreenAddress());
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    _cache.PutItem(config);
                }
            }
            return configs;
        }

  
        /// <summary>
        /// Returns null rather than an empty list when no screens are known; the bulk getters pass
        /// it on to the database service as is.
        /// </summary>
        private List<ScreenAddress> GetSystemScreenAddress()
        {
            var screens = _screenGet.GetSystemScreens();
            if (screens != null && screens.Count() > 0)
            {
                // Only the address of each screen is kept, in the order the screens are returned.
                return screens.Select(a => a.Address).ToList();
            }
            return null;
        }

        public bool SaveStrategyConfigs(List<StrategyConfig> configs)
        {
            if (!configs.IsListValid())
            {
                return false;
            }
            var isSuccess = true;
            for (int i = 0; i < configs.Count; i++)
            {
                if (!this.SaveStrategyConfig(configs[i]))
                {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

        #endregion


        #region 智能亮度
        public bool SaveSmartBrightConfig(SmartBrightConfig config)
        {
            if (config == null)
            {
                return false;
            }
            // Key is set before PutItem, which takes no separate key, so GetSmartBrightConfig can
            // later find this entry by the same SN-based key.
            config.Key = SystemConfigToken.GetSmartBrightConfigKey(config.Address.SN);
            _cache.PutItem(config);
            _dbService.SaveSmartBrightConfigDTO(config);
            // All screens share one smart brightness token; the changed screen is told apart by
            // passing its address as the parameter instead of a placeholder object.
            _providerService.ConfigChange(SystemConfigToken.GetSmartBrightConfigToken(),config.Address);
            return true;
        }

        public bool SaveSmartBrightConfigs(List<SmartBrightConfig> configs)
        {
            if (!configs.IsListValid())
            {
                return false;
            }
            var isSuccess = true;
            for (int i = 0; i < configs.Count; i++)
            {
                // A failure does not stop the loop; the result is false if any entry was null.
                if (!SaveSmartBrightConfig(configs[i])) {
                    isSuccess = false;
                }
            }
            return isSuccess;
        }

      
        public List<SmartBrightConfig> GetSmartBrightConfigs()
        {
            var configs = new List<SmartBrightConfig>();
            // Replaces the initial empty list with the database result, caching each entry; null
            // comes back unchanged.
            configs = _dbService.GetSmartBrightConfigDTOs(GetSystemScreenAddress());
            if (configs != null)
            {
              
                foreach (var config in configs)
                {
                    _cache.PutItem(config);
                }
            }
            return configs;           
        }

        public SmartBrightConfig GetSmartBrightConfig(ScreenAddress address)
        {
            var key =SystemConfigToken.GetSmartBrightConfigKey(address.SN);
            var obj = _cache.GetItem(key);
            if (obj != null && obj is SmartBrightConfig)
            {
                return obj as SmartBrightConfig;
            }
        
            // A database hit is cached, but a default is returned without being cached or saved,
            // so it is rebuilt on each call until a config is saved.
            var config = _dbService.GetSmartBrightConfigDTO(address);
            if (config != null)
            {
                _cache.PutItem(config);
                return config;
            }
            else
            {
                return DefineConfigFactory.GetDefaultSmartBrightConfig(address);
            }
          
        }

        #endregion

        #region Nova Care 配置

        public NovaICareConfig GetNovaCareConfig()
        {
            // Not cached: every call reads the database, and the default is not persisted.
            var model = _dbService.GetNovaICareConfigDTO();
            if (model != null)
            {
                return model;
            }
            else
            {
                return DefineConfigFactory.GetNovaICareConfig();
            }
        }

        public bool SaveNovaCareConfig(NovaICareConfig config)
        {
            // Written straight to the database with no cache entry and no change notification.
            return _dbService.SaveNovaCareConfigDTO(config);
        }



        #endregion

        #region SendEmailConfig相关操作
        /// <summary>
        /// 获取邮件配置
        /// </summary>
        /// <returns></returns>
        public EmailConfig GetSystemEmailConfig()
        {
            // Like GetNovaCareConfig: read from the database on each call, default not saved.
            var model = _dbService.GetSystemEmailConfigDTO();
            if (model != null)
            {
                return model;
            }
            else
            {
                return DefineConfigFactory.GetDefineEmailConfig();
            }
        }

        /// <summary>
        /// 保存邮件配置
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool SaveSystemEmailConfig(EmailConfig config)
        {
            // Database only; no cache update and no ConfigChange.
            return _dbService.SaveSystemEmailConfigDTO(config);
        }
        #endregion

        #region 系统UI实时确认配置
        public SystemUIRealTimeConfig GetSystemUIRealTimeConfig(ScreenAddress address)
        {
            var key = SystemConfigToken.GetSystemUIRealTimeConfigKey(address.SN);
            var obj = _cache.GetItem(key);
            if (obj != null && obj is SystemUIRealTimeConfig)
            {
                return obj as SystemUIRealTimeConfig;
            }
            // No default exists for this type; when the database has nothing, null is returned and
            // nothing is cached.
            var model = _dbService.GetUIRealTimeConfig(address);
            if (model != null)
            {
                _cache.PutItem(model);
            }
            return model;
        }
        /// <summary>
        /// 添加 系统UI实时配置
        /// </summary>
        /// <param name="config">配置类</param>
        /// <returns>保存结果</returns>
        public bool SaveSystemUIRealTimeConfig(SystemUIRealTimeConfig config)
        {
            if (config == null)
            {
                return false;
            }
            // The key is derived from the SN before caching so GetSystemUIRealTimeConfig and
            // RemoveSystemUIRealTimeConfig can find the entry.
            config.Key = SystemConfigToken.GetSystemUIRealTimeConfigKey(config.Address.SN);
            var obj = _cache.GetItem(config.Key);
            if (obj != null && obj is SystemUIRealTimeConfig)
            {
                var v = (obj as SystemUIRealTimeConfig);
            }
            _cache.PutItem(config);
            _dbService .SaveUIRealTimeConfig(config);

            // Saving this config also switches monitoring on for the screen through
            // SaveScreenConfig, so the notification goes out under the screen token, not a UI
            // token.
            var screenConfig = GetScreenConfig(config.Address);
            screenConfig.IsMonitorEnable = true;
            SaveScreenConfig(screenConfig);
            return true;
        }

        /// <summary>
        /// 删除系统UI实时配置
        /// </summary>
        /// <param name="address">屏幕地址</param>
        /// <returns>删除结果</returns>
        public bool RemoveSystemUIRealTimeConfig(ScreenAddress address)
        {
            if (address == null)
            {
                return false;
            }
            var key = SystemConfigToken.GetSystemUIRealTimeConfigKey(address.SN);
            var obj = _cache.GetItem(key);
            // The cache entry and the database row are both removed only inside this branch, that
            // is, when the config is currently cached.
            if (obj != null && obj is SystemUIRealTimeConfig)
            {
                _cache.DeleteItem(obj);
                _dbService.DeleteUIRealTimeConfig(address);
            }

            // Monitoring is switched off and saved with notification whether or not anything was
            // removed, and the method returns true.
            var screenConfig = GetScreenConfig(address);
            screenConfig.IsMonitorEnable = false;
            SaveScreenConfig(screenConfig);

            return true;
        }


        #endregion

        #region 抽查配置


        /// <summary>
        /// 获取所有屏幕对应的抽查配置
        /// </summary>
        /// <returns></returns>
        public List<SpotCheckConfig> GetSpotCheakConfigs()
        {
            List<SpotCheckConfig> configs = new List<SpotCheckConfig>();
            // Loads spot check configs for all system screens and caches each; null from the
            // database is returned unchanged.
            configs = _dbService.GetSpotCheakConfigs(GetSystemScreenAddress());
            if (configs != null)
            {
                foreach (var config in configs)
                {
                    _cache.PutItem(config);
                }

            }
            return configs;
        }

        /// <summary>
        /// 保存屏幕抽查配置
        /// </summary>
        /// <param name="config">抽查配置</param>
        /// <returns>保存结果</returns>
        public bool SaveSportCheakConfig(SpotCheckConfig config)
        {
            if (config == null)
            {
                return false;
            }
            // The key serves only as the notification token; the cache entry is stored through
            // PutItem from the config itself.
            var key = SystemConfigToken.GetSpotCheakConfigKey(config.Screen.SN);

            _cache.PutItem(config);
            _dbService.SaveSportCheakConfig(config);
            _providerService.ConfigChange(key, new object());
            return true;
        }

        /// <summary>
        /// 获取某屏幕抽查配置
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public SpotCheckConfig  GetSpotCheakConfig(ScreenAddress address)
        {
            var key = SystemConfigToken.GetSpotCheakConfigKey(address.SN);
            var obj = _cache.GetItem(key);
            if (obj != null && obj is SpotCheckConfig)
            {
                return obj as SpotCheckConfig;
            }
            // As with smart brightness, a database hit is cached but the default is not cached or
            // saved.
            var model = _dbService.GetSpotCheakConfig(address);
            if (model != null)
            {
                _cache.PutItem(model);
                return model;
            }
            else
            {
                return DefineConfigFactory.GetDefaultSpotCheakConfig(address);
            }
        }
        #endregion

        /// <summary>
        /// 删除策略配置信息
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public bool DeleteStrategyConfig(ScreenAddress address)
        {
            var key = SystemConfigToken.GetStrategyConfigToken(address.SN);
            var obj = _cache.GetItem(key);
            // Whatever entry sits under the strategy key is removed, without a type check, before
            // the database delete, whose result is returned; no ConfigChange is sent.
            if (obj != null)
            {
                _cache.DeleteItem(obj);
            }
            return _dbService.DeleteStrategyConfig(address);
        }
     
    }



}
