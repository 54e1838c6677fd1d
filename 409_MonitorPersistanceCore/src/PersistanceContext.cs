/*
 * Works as a service locator for repositories. A caller asks for a repository interface, and the
 * class looks it up in a fixed interface-to-implementation table and builds a fresh instance with
 * the parameterless constructor. The table is rebuilt on every lookup, so IsRegisted and
 * GetService each build their own copy and no state is kept between calls. An unregistered
 * interface raises PersistanceException.
 */
using Monitor.Persistance.Shared;
using Monitor.Persistance.Shared.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using Monitor.Persistance.Core.Implements;
namespace Monitor.Persistance.Core
{
    public class PersistanceContext : IService
    {
        public T GetService<T>() where T : IRepository
        {
            if (IsRegisted(typeof(T)))
            {
                // Each call returns a new instance, so callers never share a repository. The
                // implementation needs a public parameterless constructor, or Activator throws.
                return (T)Activator.CreateInstance(GetRegisterTypes()[typeof(T)]);
            }
            else
            {
                throw new PersistanceException($"指定的类型{typeof(T)}未注册");
            }
        }
        /// <summary>
        /// Only the exact registered interface type matches; passing an implementation type or a
        /// derived interface returns false.
        /// </summary>
        public bool IsRegisted(Type type) => GetRegisterTypes().Keys.Contains(type);

        /// <summary>
        /// The table is rebuilt on each call. Adding a repository means adding an entry here, and a
        /// duplicate key would make Add throw on every lookup.
        /// </summary>
        protected Dictionary<Type, Type> GetRegisterTypes()
        {
            Dictionary<Type, Type> types = new Dictionary<Type, Type>();
            types.Add(typeof(IScreenMonitorConfigRepository), typeof(ScreenMonitorConfigRepository));
            types.Add(typeof(IScreenInfoRepository), typeof(ScreenInfoRepository));
            types.Add(typeof(ISystemMonitorPeriodConfigRepository), typeof(SystemMonitorPeriodConfigRepository));
            types.Add(typeof(IAlarmConfigRepository), typeof(AlarmConfigRepository));
            types.Add(typeof(IMonitorReadTypeConfigRepository), typeof(MonitorReadTypeConfigRepository));
            types.Add(typeof(ISmartBrightConfigRepository), typeof(SmartBrightConfigRepository));
            types.Add(typeof(IStrategyConfigRepository), typeof(StrategyConfigRepository));
            types.Add(typeof(IScreenMonitorDataRepository), typeof(ScreenMonitorDataRepository));
            types.Add(typeof(IUIRealTimeConfigRepository), typeof(UIRealTimeConfigRepository));
            types.Add(typeof(Shared.Contracts.ISpotCheckConfigRepository), typeof(Implements.SpotCheckConfigRepository));
            types.Add(typeof(IKeyValueRepository), typeof(KeyValueRepository));
            types.Add(typeof(Shared.Contracts.IEmailConfigRepository), typeof(Implements.EmailConfigRepository));
            types.Add(typeof(Shared.Contracts.INovaICareConfigRepository), typeof(Implements.NovaICareConfigRepository));
            return types;
        }
    }
}
