/*
 * Serves alarm configuration under the "AlarmConfig" provider key by passing every read to an
 * IAlarmConfigGet, either resolved from the IoC container or injected. ConfigChange raises the
 * change event with the full current config list, and both getters return null when no reader is
 * present.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    /// <summary>
    /// 告警配置提供实现
    /// </summary>
    [ConfigProvider("AlarmConfig")]
    class AlarmConfigProvider : IAlarmConfigProvider
    {
        #region IAlarmConfigProvider

        /// <summary>
        /// 配置改变事件
        /// </summary>
        public event EventHandler<AlarmConfigChangeEventArgs> OnScreenMonitorConfigChanged;
        private IAlarmConfigGet _configGet;
        #endregion

        /// <summary>
        /// The parameterless path resolves the reader from the container, so tests or callers can
        /// bypass it by injecting one through the other constructor.
        /// </summary>
        public AlarmConfigProvider() : this(Ioc.Ioc.Get<IAlarmConfigGet>())
        {
        }

        /// <param name="get"></param>
        public AlarmConfigProvider(IAlarmConfigGet get)
        {
            this._configGet = get;
        }


        /// <summary>
        /// 发生改变
        /// </summary>
        /// <param name="tocken"></param>
        public void ConfigChange(object tocken)
        {
            // With no subscribers nothing is read, so the config list is fetched only when someone
            // will receive it.
            if(this.OnScreenMonitorConfigChanged != null)
            { 
                // Every notification is reported as a Change carrying the whole config list, not
                // just the altered entry, and Configs is null when no reader was supplied.
                this.OnScreenMonitorConfigChanged(this, new AlarmConfigChangeEventArgs()
                {
                    ChangeType = ItemChangeType.Change,
                    Configs = this._configGet != null ? this._configGet.GetAlarmConfigs() : null
                });
            }
        }

        /// <param name="address"></param>
        /// <returns></returns>
        public AlarmConfig GetAlarmConfig(ScreenAddress address)
        {
            // A missing reader yields null instead of throwing, so callers must handle a null
            // config.
            if(_configGet != null)
            {
                return _configGet.GetAlarmConfig(address);
            }
            else
            {
                return null;
            }
        }

        /// <returns></returns>
        public List<AlarmConfig> GetConfigs()
        {
            if(_configGet != null)
            {
                return _configGet.GetAlarmConfigs();
            }
            return null;
        }
    }
}
