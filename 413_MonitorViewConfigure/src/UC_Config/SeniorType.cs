/*
 * Defines the SeniorType enumeration, which names four advanced-setting panels: power, fan, hub
 * and power backup.
 */
using System.Windows;
using Monitor.View.Mode;
using Monitor.View.Utilities.Command;
using Monitor.BLL.Common;
using Monitor.View.DataConvert;
using Monitor.BLL.Service;
using Monitor.View.Utilities.ViewMode;
using Monitor.View.Mode.Configure;
using Monitor.BLL.SpotCheckConfigFileService;
using Monitor.View.Configure.BasicsControls;
using Monitor.View.DataConvert.Config;

namespace Monitor.View.Configure.UC_Config
{
    /// <summary>
    /// No explicit values are given, so the members take 0 to 3 in declaration order, and
    /// reordering them changes their numbers.
    /// </summary>
    public enum SeniorType
    {
        /// <summary>
        /// 电源面板
        /// </summary>
        _PowerSet,
        /// <summary>
        /// 风扇面板
        /// </summary>
        _FanAdvSet,
        /// <summary>
        /// hub面板
        /// </summary>
        hubSet,
        /// <summary>
        /// 电源备份面板
        /// </summary>
        _PowerBackupSet

    }

}
