/*
 * Settings for one monitoring card on a screen. It records which screen the card belongs to, the
 * alarm levels it includes, the card type and screen address, and a row of boolean switches
 * grouped by prefix (Sdr, Rcv, Box, Mod) that say which items to show. It has no logic. All
 * switches default to false, so a new instance enables nothing until a reader or the UI sets them.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.View.Mode
{
    /// <summary>
    /// 计算指定屏幕上配置好的分区
    /// 以下返回值，以MonitorConfig优先,MVTableHelper次之
    /// </summary>
    public class MonitorConfig
    {
        /// <summary>
        /// 监控内容如配置所属的屏幕题目
        /// </summary>
        public string MainScreen { get; set; }
        /// <summary>
        /// 若没有配置MainScreen,回退查找备用属性：BackupSceen
        /// </summary>
        public string BackupSceen { get; set; }

        /// <summary>
        /// May be null until assigned, so callers that iterate it must check it first.
        /// </summary>
        public List<AlarmConfig.AlarmLevel> AlarmLevel { get; set; }

        public bool HasSdrTempurature { get; set; }
        /// <summary>
        /// 若配置测试结果，就去MVTableHelper查找
        /// </summary>
        public bool HasSdrVoltage { get; set; }
        /// <summary>
        /// 若配置测试结果，就去MVTableHelper查找
        /// </summary>
        public bool HasSdrFans { get; set; }
        /// <summary>
        /// 若配置测试结果，就去MVTableHelper查找
        /// </summary>
        public bool HasVideoSignal { get; set; }
        /// <summary>
        /// 若配置测试结果，就去MVTableHelper查找
        /// </summary>
        public bool HasSdrPort { get; set; }

        public bool HasRcvWorkStatus { get; set; }
        public bool HasRcvTempurature { get; set; }
        public bool HasRcvVoltage { get; set; }
        /// <summary>
        /// 若配置测试结果，就去MVTableHelper查找
        /// </summary>
        public bool HasRcvErrorRate { get; set; }

        public bool HasBoxWorkStatus { get; set; }
        public bool HasBoxHumidity { get; set; }
        public bool HasBoxDoorStatus { get; set; }
        public bool HasSmoke { get; set; }
        public bool HasBoxFanSpeed { get; set; }

        /// <summary>
        /// Mod group for module items. HasPointDetect, a few lines below, pairs with
        /// ModSpotCheckAlarm in TopologySmartModel, whose note names the same check.
        /// </summary>
        public bool HasModVoltage { get; set; }
        public bool HasModTempurature { get; set; }
        public bool HasModWinding { get; set; }
        public bool HasModWorkTime { get; set; }
        /// <summary>
        /// 若配置’该表点失灯检测‘结果，就去MVTableHelper查找
        /// </summary>
        public bool HasPointDetect { get; set; }
        /// <summary>
        /// ScreenTitle is separate from MainScreen and BackupSceen, and nothing here keeps them
        /// equal.
        /// </summary>
        public string ScreenTitle { get; set; }

        /// <summary>
        /// 显示在最大化监控卡片的标题里
        /// </summary>
        public MainCardType ConfigType { get; set; }
        /// <summary>
        /// 需要获取监控屏体下发配置
        /// </summary>
        public ScreenAddress ScreenAdr { get; set; }
        /// <summary>
        /// HasMonitorCard and HasModule sit outside the prefix groups. HasModule is separate from
        /// the four HasMod flags, and nothing ties them together.
        /// </summary>
        public bool HasMonitorCard { get; set; }
        public bool HasModule { get; set; }

        /// <summary>
        /// '接受卡工作温度'  弃用 但UI中尚存在
        /// </summary>
        public bool HasBoxTempurature { get; set; }
        /// <summary>
        /// ’处理器供电状态‘ 弃用 但UI中尚存在
        /// </summary>
        public bool HasBoxPower { get; set; }
        /// <summary>
        /// ’处理器后备电源‘ 弃用 但UI中尚存在
        /// </summary>
        public bool HasBoxBackupPower { get; set; }
        /// <summary>
        /// ’接收卡备份工作状态‘ 弃用但UI中尚存在
        /// </summary>
        public bool HasBackupRcvCard { get; set; }
    }
}
