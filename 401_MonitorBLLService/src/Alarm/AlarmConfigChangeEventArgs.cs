/*
 * Event data that carries the complete alarm configuration list after a configuration change.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System.Collections.Generic;

namespace Monitor.BLL.Service.Alarm
{
    public class AlarmConfigChangeEventArgs : ConfigChangeEventArgs
    {
        public List<AlarmConfig> Configs { get; set; }
    }
}
