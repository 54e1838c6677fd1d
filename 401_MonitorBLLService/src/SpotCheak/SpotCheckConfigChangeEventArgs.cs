/*
 * Carries the changed spot-check configurations to subscribers of config-change events.
 */
using Monitor.BLL.Service.Config;
using System.Collections.Generic;

namespace Monitor.BLL.Service.SpotCheak
{
    public class SpotCheckConfigChangeEventArgs : ConfigChangeEventArgs
    {
        public List<BLL.Common.SpotCheckConfig> SpotConfigs { get; set; }
    }
}
