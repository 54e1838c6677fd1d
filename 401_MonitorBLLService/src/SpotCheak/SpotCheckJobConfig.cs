/*
 * Bundles one spot-check configuration with the notifier for its results, so the two can be passed
 * around as a single object. The class holds no logic and checks neither property for null.
 */
using Log4NetLibrary;
using Monitor.BLL.Common;
using Monitor.BLL.DefineConfig;
using Monitor.BLL.Service.MonitorDB;
using Monitor.BLL.Service.Notify;
using Monitor.Common;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using Monitor.Rule;
using Newtonsoft.Json;
using Quartz;
using Quartz.Impl;

namespace Monitor.BLL.Service.SpotCheak
{
    public class SpotCheckJobConfig
    {
        /// <summary>
        /// 点检配置
        /// </summary>
        public SpotCheckConfig CheckConfig { get; set; }
        /// <summary>
        /// 点检见过通知
        /// </summary>
        public ISpotCheakNotify Notify { get; set; }
    }
}
