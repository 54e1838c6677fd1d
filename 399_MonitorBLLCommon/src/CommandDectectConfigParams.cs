/*
 * Command payload carrying a list of detection configurations; each names a port and a screen
 * index and holds the parameters read from the detection device.
 */
using SyveTra.GigabitSystem.HWPointDetect;
using Nova.Monitoring.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    public class CommandDetectConfigParams: CommandParams
    {
        public CommandDetectConfigParams(Command command) : base(command)
        {

        }

        /// <summary>
        /// Not set by the constructor; null until assigned.
        /// </summary>
        public List<CommandDetectConfig> Configs { get; set; }
    }

    public class CommandDetectConfig
    {
        public string SelectedPortName { get; set; }
        public int ScreenIndex { get; set; }

        /// <summary>
        /// 从检测设备上读取的配置参数
        /// </summary>
        public DetectConfigParams ConfigParams { get; set; }
    }
}
