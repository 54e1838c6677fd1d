/*
 * Event data that gives subscribers the reader configs after the screen monitor configuration is
 * reloaded; Configs is null when the reload found no configs.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using System.Collections.Generic;

namespace Monitor.BLL.Service.ScreenMonitor
{
    /// <summary>
    /// 读取配置发生变化
    /// </summary>
    public class ScreenMonitorConfigChangerEventArgs : ConfigChangeEventArgs
    {
        /// <summary>
        /// 相关改变的读取配置
        /// </summary>
        public List<ScreenMonitorReaderConfig> Configs { get; set; }

        public ScreenMonitorConfigChangerEventArgs()
        {

        }
    }
}
