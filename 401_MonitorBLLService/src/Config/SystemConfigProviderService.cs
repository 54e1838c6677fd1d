/*
 * Hands out configuration providers by token from one shared instance. The token-to-type map comes
 * from ConfigProviderFactory, and each GetProvider call creates an instance through the same
 * factory and also records it as the change trigger for that token. ConfigChange later finds that
 * trigger by the part of the token before the first '#' and passes it the parameter, so a token
 * only reacts to changes after GetProvider has been called for it. The static Locker guards
 * creation of the instance and both maps.
 */
using Monitor.BLL.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Config
{
    /// <summary>
    /// 各个配置提供单例总服务.
    /// 根据TOCKE统一管理调配各个配置项的配置提供服务
    /// </summary>
    public class SystemConfigProviderService : IConfigProviderService
    {
        #region Instance.---------------------
        /// <summary>
        /// One static lock serves the Service getter and the map accesses in ConfigChange and
        /// GetProvider.
        /// </summary>
        private static object Locker = new object();
        private static SystemConfigProviderService _service;
        public static SystemConfigProviderService Service
        {
            get
            {
                lock (Locker)
                {
                    if (_service != null) return _service;
                    else
                    {
                        // Init loads the map before the instance is stored in _service, so no
                        // caller of Service gets an instance that has not run Init.
                        var loader = new SystemConfigProviderService();
                        loader.Init();
                        _service = loader;
                        return _service;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 基于头部标识的提供者类型映射
        /// </summary>
        private Dictionary<string, Type> _providerTypeMap = new Dictionary<string, Type>();
        /// <summary>
        /// 基于头部标识的改变触发执行者映射
        /// </summary>
        private Dictionary<string, IConfigChangeTrigger> _triggerMap = new Dictionary<string, IConfigChangeTrigger>();

        /// <summary>
        /// 私有构造
        /// </summary>
        private SystemConfigProviderService()
        {
            
        }

        /// <summary>
        /// 初始化各类项目配置提供对象
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            // 获取所有配置提供者信息.

            Dictionary<string, Type> tdProMap = ConfigProviderFactory.GetTokenProviderMap();

            // The whole map is replaced by the factory result, not merged with earlier entries.
            _providerTypeMap = tdProMap;
            
            return true;
        }
        /// <summary>
        /// 指定token的发生改变
        /// </summary>
        /// <param name="token"></param>
        /// <param name="param"></param>
        public void ConfigChange(string token, object param)
        {
            // Only the text before the first '#' is the lookup key: "A#B" looks up "A", and a
            // token without '#' is used as is.
            string[] sps = token.Split('#');

            IConfigChangeTrigger trigger;
            bool found;
            // Only the lookup is locked; the trigger runs after the lock is released, so its work
            // does not block other calls into this service.
            lock (Locker)
            {
                found = _triggerMap.TryGetValue(sps[0], out trigger);
            }
            if (found)
            {
                trigger.ConfigChange(param);
            }
        }
        /// <summary>
        /// 获取指定token的配置提供者
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public IConfigProvider GetProvider(string token)
        {
            lock (Locker)
            {
                // A null or empty map is reloaded here, so a factory that yielded nothing earlier
                // is asked again on each call.
                if (null == _providerTypeMap
                    || _providerTypeMap.Count == 0)
                {
                    Init();
                }

                if (_providerTypeMap.ContainsKey(token))
                {
                    Type providerType = _providerTypeMap[token];

                    var instance = ConfigProviderFactory.GetProviderInstance(providerType);

                    // The trigger for a token is overwritten on each call, so ConfigChange reaches
                    // the instance from the most recent GetProvider call for that token.
                    if (_triggerMap.ContainsKey(token))
                    {
                        _triggerMap[token] = instance as IConfigChangeTrigger;
                    }
                    else
                    {
                        _triggerMap.Add(token, instance as IConfigChangeTrigger);
                    }
                   
                    return instance as IConfigProvider;
                }
                else
                {
                    // An unknown token yields null and leaves the trigger map unchanged.
                    return null;
                }
            }
        }
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
        }
    }
}
