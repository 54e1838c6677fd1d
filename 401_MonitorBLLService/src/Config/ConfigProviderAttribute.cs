using Monitor.Common;
using System;
using Monitor.BLL.Common;
using Newtonsoft.Json;
using System.Security.Cryptography;
using Monitor.Persistance;
using Monitor.Ioc;
using MonitorCommon;
using Log4NetLibrary;

namespace Monitor.BLL.Service.Config
{
    /// <summary>
    /// 配置提供者特性，用来描述特定的配置被谁提供
    /// </summary>
    class ConfigProviderAttribute : Attribute
    {
        /// <summary>
        /// The mark names the configuration this provider supplies.
        /// </summary>
        public ConfigProviderAttribute(string mark)
        {
            ConfigMark = mark;
        }

        /// <summary>
        /// 被校验的配置的标识
        /// </summary>
        public string ConfigMark { get; set; }
    }

    /// <summary>
    /// 配置变更事件参数
    /// </summary>
    public class ConfigChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Tells listeners what kind of change happened to the configuration.
        /// </summary>
        public ItemChangeType ChangeType { get; set; }
    }
 
}
