/*
 * Holds one screen's collected readings: the screen address, then a table keyed by monitor type
 * for each sending card and each scan board. Scan boards also hold lists of smart-module readings
 * for each type. The constructors create every table empty, so callers can add entries without
 * null checks. Because each table is keyed by type, it keeps at most one reading of each type for
 * a card.
 */
using Monitor.HWAccesser.Common;
using Newtonsoft.Json.Converters;
using Nova.Monitoring.Common;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    public class ScreenMonitorData
    {
        #region 属性
        /// <summary>
        /// 全屏地址
        /// </summary>
        public ScreenAddress Screen { get; set; }

        /// <summary>
        /// 发送卡监控数据
        /// </summary>
        public List<ScreenSenderMonitor> SenderMointors { get; set; }

        /// <summary>
        /// 接收卡监控数据
        /// </summary>
        public List<ScreenScanBDMonitor> ScanBDMonitors { get; set; }

        #endregion

        #region 构造
        public ScreenMonitorData()
        {
            this.SenderMointors = new List<ScreenSenderMonitor>();
            this.ScanBDMonitors = new List<ScreenScanBDMonitor>();
        }
        #endregion

    }

    public class ScreenSenderMonitor
    {
        #region 属性
        /// <summary>
        /// 发送卡配置
        /// </summary>
        public SenderAddress Address { get; set; }

        /// <summary>
        /// 发送卡监控数据
        /// </summary>
        public Dictionary<SystemMonitorType,MonitorItem> SenderMonitorTables { get; set; }

        #endregion

        #region 构造
        public ScreenSenderMonitor()
        {
            // Keyed by type, so storing a second reading of the same type needs the indexer; Add
            // would throw.
            this.SenderMonitorTables = new Dictionary<SystemMonitorType,MonitorItem>();
        }
        #endregion
    }
    
    public class MonitorItem
    {
        /// <summary>
        /// A new item is stamped with the current time, level Normal and a completed read state, so
        /// MonitorItemVerifyRule checks it against the full list of types until ReadResultState is
        /// changed.
        /// </summary>
        public MonitorItem(SystemMonitorType type) {
            MonitorType = type;
            Time = System.DateTime.Now;
            // AlarmState is created here, so Level can be read on a new item without a null check.
            AlarmState = new MonitorItemAlarmState() {
                Level = AlarmConfig.AlarmLevel.Normal
            };
            ReadResultState = ReadResultStateType.ReadComplate;
        }
        /// <summary>
        /// 监控类型
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public SystemMonitorType MonitorType { get; set; }

        /// <summary>
        /// Set to local time at construction and not updated afterwards by this class.
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 报警相关状态信息
        /// </summary>
        public MonitorItemAlarmState AlarmState { set; get; }

        /// <summary>
        /// 获取读取结果状态
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public ReadResultStateType ReadResultState { get; set; }
    }
    /// <summary>
    /// 监控项的报警状态
    /// </summary>
    public class MonitorItemAlarmState
    {
        [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
        public AlarmConfig.AlarmLevel Level { get; set; }
    }

    public class ScreenScanBDMonitor
    {
        #region 属性
        /// <summary>
        /// 接收卡配置
        /// </summary>
        public ScanBDReadAddressInfo Address { get; set; }

        /// <summary>
        /// 是否来自于规则视图
        /// </summary>
        public bool IsFormRudeAddress { get; set; }

        /// <summary>
        /// 接受卡监控数据
        /// </summary>
        public Dictionary<SystemMonitorType, MonitorItem> ScanBDMonitorTables { get; set; }

        /// <summary>
        /// 智能模组监控数据
        /// </summary>
        public Dictionary<SystemMonitorType, List<SmartModelMonitorItem>> SmartModelMonitorTables { get; set; }

        #endregion

        #region 构造
        public ScreenScanBDMonitor()
        {
            this.ScanBDMonitorTables = new Dictionary<SystemMonitorType, MonitorItem>();
            // Smart-module readings are lists, so one scan board can hold several entries for the
            // same type.
            this.SmartModelMonitorTables= new Dictionary<SystemMonitorType, List<SmartModelMonitorItem>>();
        }
        #endregion
    }

  
}
