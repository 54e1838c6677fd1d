/*
 * Plain data shapes for the main topology view. TopologySdrCard holds COM names and per-aspect
 * alarm levels for a main side and a backup side. TopologyRcvCard holds readings and alarm levels
 * for one rectangle plus its TopologySmartModel list, and TopologyRect keeps only position and
 * indices. SenderRudeInfo pairs a master sender and port with a slave sender and port. Every alarm
 * level here starts at Normal and every string starts null, so consumers must handle null text for
 * items that were never filled.
 */
using Monitor.BLL.Common;
using System;
using System.Collections.Generic;

namespace Monitor.View.Mode
{
    /// <summary>
    /// The Main and Backup property sets mirror each other (Temp, Voltage, DVI, Net). Adding an
    /// aspect to one side means adding it to the other so the two sides stay comparable.
    /// </summary>
    public class TopologySdrCard
    {
        public string Name { get; set; }

        /// <summary>
        /// Held as text only; nothing here parses it or checks it against the COM1 to COM16 range
        /// noted.
        /// </summary>
        public string Com { get; set; } //COM1...COM16

        /// <summary>
        /// 若配置了’发送卡异常’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel MainTempAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 若配置了’发送卡异常’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel MainVoltageAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 若配置了’输出状态/视频和信号质量检测’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel MainDVIAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 若配置了’以太网端口异常’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel MainNetAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 发送卡是否提供自检测
        /// </summary>
        public bool HasBackup { get; set; }

        /// <summary>
        /// 由底层代码判定是否自环
        /// 不能直接判断HasBackup，自检发送卡可能没有自检功能
        /// </summary>
        public bool IsSelfRude { get; set; }

        /// <summary>
        /// Nothing here requires BackUpCom to be set when HasBackup is true, or to be empty when it
        /// is false.
        /// </summary>
        public string BackUpCom { get; set; }//COM1...COM16

        /// <summary>
        /// 有备份卡，并且判定为级联
        /// </summary>
        public List<SenderRudeInfo> SenderRudeInfos { get; set; }

        /// <summary>
        /// Because these start at Normal, a card with no backup still shows Normal on the backup
        /// side rather than an unknown state.
        /// </summary>
        public AlarmConfig.AlarmLevel BackupTempAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
        public AlarmConfig.AlarmLevel BackupVoltageAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
        public AlarmConfig.AlarmLevel BackupDVIAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
        public AlarmConfig.AlarmLevel BackupNetAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
    }

    /// <summary>
    /// TopologyRcvCard()描述的是主界面 拓扑图红色框框 内接收卡的具体信息
    /// </summary>
    public class TopologyRcvCard
    {
        /// <summary>
        /// The per-item lists pair a label with its level and start null, not empty, so a foreach
        /// over an unfilled card throws. The matching Context string holds the joined text, and
        /// nothing keeps the two in step.
        /// </summary>
        public List<Tuple<string, AlarmConfig.AlarmLevel>> BoxPower { get; set; } = null;

        /// <summary>
        /// 形如 “1.50V正常 2.50V正常 3.50V不正常 4.50V正常 5.50V正常”
        /// 拼一句话显示在UI就行了
        /// </summary>
        public string BoxPowerContext { get; set; } = null;

        public List<Tuple<string, AlarmConfig.AlarmLevel>> BoxBackupPower { get; set; } = null;
        public string BoxBackupPowerContext { get; set; } = null;


        /// <summary>
        /// 若配置了’处理器供电状态’，检查以下2个属性
        /// </summary>
        public AlarmConfig.AlarmLevel BoxBackupPowerAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
        /// <summary>
        /// A single summary level kept apart from the per-item levels in BoxPower. Nothing here
        /// derives it from that list, so both must be set together.
        /// </summary>
        public AlarmConfig.AlarmLevel BoxPowerAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;



        public List<Tuple<string, AlarmConfig.AlarmLevel>> FansSpeed { get; set; } = null;
        public string FansSpeedContext { get; set; } = null;


        /// <summary>
        /// 若配置了’处理器供电状态’，检查以下1个属性
        /// </summary>
        public AlarmConfig.AlarmLevel FansAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// Each reading from here on pairs display text with its own alarm level, and the two are
        /// set independently.
        /// </summary>
        public string BoxHumidity { get; set; } = null;
        public AlarmConfig.AlarmLevel BoxHumidityAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string BoxDoor { get; set; } = null;
        public AlarmConfig.AlarmLevel BoxDoorAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string Smoke { get; set; } = null;
        public AlarmConfig.AlarmLevel SmokeAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 若配置了’处理器内部工作温度’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel BoxTempuratureAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string BoxTempurature { get; set; } = null;

        /// <summary>
        /// 若配置了’接收卡工作温度’，检查此属性
        /// </summary>
        public string RcvTempurature { get; set; } = null;
        public AlarmConfig.AlarmLevel RcvTempAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 若配置了’接收卡供电状态’，检查此属性
        /// </summary>
        public string RcvVoltage { get; set; } = null;
        public AlarmConfig.AlarmLevel RcvVoltageAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        /// <summary>
        /// 未配置检查项
        /// </summary>
        public string RcvRingBackup { get; set; } = null;

        /// <summary>
        /// 若配置了’接收卡供电状态’，检查RcvVoltage和此属性
        /// </summary>
        public string RcvBackupPower { get; set; } = null;

        public string RcvWorkStatus { get; set; } = null;
        public AlarmConfig.AlarmLevel RcvWorkStatusAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string ErrorCode { get; set; } = null;
        public AlarmConfig.AlarmLevel ErrorCodeAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;


        /// <summary>
        /// LamptStatusAlarm goes with LampBead just below it. Unlike the other pairs, the level is
        /// listed before its text.
        /// </summary>
        public AlarmConfig.AlarmLevel LamptStatusAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
        public string LampBead { get; set; } = null;

        /// <summary>
        /// 智模块下的序号从1开始，并且是全屏序号
        /// </summary>
        public List<TopologySmartModel> SmartModels { get; set; } = null;

        /// <summary>
        /// 若配置了’额外监控卡工作状态’，检查此属性
        /// </summary>
        public string MonitorVoltage { get; set; } = null;
        public AlarmConfig.AlarmLevel MonitorVoltageAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string MonitorWorkStatus { get; set; } = null;
        public AlarmConfig.AlarmLevel MonitorAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public AlarmConfig.AlarmLevel ModWindingAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
        public string ModWinding { get; set; } = null;

        /// <summary>
        /// 已弃用
        /// 判断是否有报警，进行动态的View的改变
        /// </summary>
        public bool Alarmed { get; set; } = false;

        /// <summary>
        /// X, Y, Width and Height place the rectangle in the view, and the same four fields appear
        /// in TopologyRect and RectangleItem.
        /// </summary>
        public int Y { get; set; }
        public int X { get; set; }
        /// <summary>
        ///视图显示大小 
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// 视图显示大小
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// ConnectIndex is ushort here but int in TopologyRect and RectangleItem. Copying from
        /// those types needs an explicit cast, and values outside 0 to 65535 wrap under an
        /// unchecked cast.
        /// </summary>
        public ushort ConnectIndex { get; set; }
        public int PortIndex { get; set; }
        public int SenderIndex { get; set; }
        /// <summary>
        /// 定位信息
        /// </summary>
        public string Com { get; set; }
    }

    /// <summary>
    /// TopologySmartModel()描述的是主界面 拓扑图红色框框 内某个智模块的具体信息
    /// </summary>
    public class TopologySmartModel
    {
        public string ModTemperature { get; set; }

        /// <summary>
        /// 若配置了’智模块温度’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel ModTempAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string ModVoltage { get; set; }

        /// <summary>
        /// 若配置了’智模块供电状态’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel ModVoltageAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string ModWorkTime { get; set; }

        /// <summary>
        /// 若配置了’回路通断异常’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel ModWindingAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;

        public string ModWinding { get; set; }

        public string ModWindingDescription { get; set; }

        /// <summary>
        /// Null until assigned. The nested type below holds the module's fixed position, its grid
        /// size and its serial numbers on the bus.
        /// </summary>
        public TopologySmartModelFixInfo ModelFixInfo { get; set; }

        public class TopologySmartModelFixInfo
        {
            public int X { get; set; }
            public int Y { get; set; }
            public int Rows { get; set; }
            public int Cols { get; set; }
            /// <summary>
            /// The two bus serial numbers are kept as separate fields, and nothing here relates one
            /// to the other.
            /// </summary>
            public int SerialNumOfThisBus { get; set; }
            public int FlashSerialNumOnThisBus { get; set; }
        }

        public string ModSpotCheckDescription { get; set; }

        /// <summary>
        /// 若配置了’该表点失灯检测’，检查此属性
        /// </summary>
        public AlarmConfig.AlarmLevel ModSpotCheckAlarm { get; set; } = AlarmConfig.AlarmLevel.Normal;
    }

    /// <summary>
    /// Has the same location fields as TopologyRcvCard, but with int ConnectIndex rather than
    /// ushort and without any readings, for the screen's outline size.
    /// </summary>
    public class TopologyRect   //屏体长宽  (不计入tg)
    {
        public int Y { get; set; }  
        public int X { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int ConnectIndex { get; set; }
        public int PortIndex { get; set; }
        public int SenderIndex { get; set; }
        public string Com { get; set; }
    }

    /// <summary>
    /// Per the trailing notes, sender indices are zero-based and port indices are one-based. The
    /// second sender's first port is therefore sender 1, port 1, and mixing the two bases shifts a
    /// link by one.
    /// </summary>
    public class SenderRudeInfo
    {
        public int MasterSenderIndex { get; set; }    // 0,1,2
        public int MasterPortIndex { get; set; }      // 1,2,3,4
        public int SlaveSenderIndex { get; set; }     // 0,1,2
        public int SlavePortIndex { get; set; }       // 1,2,3,4
    }
}
