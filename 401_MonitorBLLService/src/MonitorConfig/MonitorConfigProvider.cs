/*
 * A config provider, registered under a token name, that reads monitor read-type settings and
 * announces changes. GetConfigs hands the request to an IMonitorReadTypeConfigGet taken from the
 * Ioc container when the provider is built. ConfigChange raises OnScreenMonitorConfigChanged with
 * a Change-type argument so that subscribers can reload.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System;
using System.Collections.Generic;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;

namespace Monitor.BLL.Service.MonitorConfig
{
    /// <summary>
    /// 屏指标数据读取设置
    /// </summary>
    [ConfigProvider("MonitorReadTypeConfigToken")]
    public class MonitorConfigProvider : IMonitorConfigProvider, IConfigProvider<MonitorReadTypeConfig, MonitorReadTypeConfigEventArgs>, IConfigProvider, IConfigChangeTrigger
    {
        /// <summary>
        /// 监视配置获取者
        /// </summary>
        IMonitorReadTypeConfigGet _monitorReadTypeConfigGet;
        /// <summary>
        /// 构造
        /// </summary>
        public MonitorConfigProvider()
        {
            // Resolved once here, so a registration made in Ioc after this provider is built is
            // not picked up.
            this._monitorReadTypeConfigGet = Ioc.Ioc.Get<IMonitorReadTypeConfigGet>();
        }

        /// <summary>
        /// 屏监视配置改变：
        /// </summary>
        public event EventHandler<MonitorReadTypeConfigEventArgs> OnScreenMonitorConfigChanged;

        /// <summary>
        /// 配置变化通知
        /// </summary>
        /// <param name="tocken"></param>
        public void ConfigChange(object tocken)
        {
            // With no subscribers nothing is raised, and the token argument is never used.
            if (OnScreenMonitorConfigChanged != null)
            {
                var e = new MonitorReadTypeConfigEventArgs
                {
                    ChangeType = Monitor.BLL.Service.Config.ItemChangeType.Change,
                };
                OnScreenMonitorConfigChanged(this, e);
            }
        }

        /// <summary>
        /// 获取所有的配置项
        /// </summary>
        /// <returns></returns>
        public List<MonitorReadTypeConfig> GetConfigs()
        {
            return this._monitorReadTypeConfigGet.GetMonitorReadTypeConfigs();
        }
    }
}
