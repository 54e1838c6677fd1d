/*
 * Summary of one screen's hardware for display. ScreenEquipment holds four SendCardInfo slots
 * (MasterSendCardInfo, ReduSendCardInfo and their Loop variants) and one ScanBoardInfo. Each
 * record pairs counts or model data with the highest alarm level recorded for each aspect. These
 * are plain holders, and whatever fills them decides which slots exist and how levels are reduced
 * to a maximum.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System;

namespace Monitor.View.Mode
{
    /// <summary>
    /// 修改，根据策略进行修改设备端口
    /// 
    /// </summary>
    public class ScreenEquipment
    {

        /// <summary>
        /// Nothing here fills the slots, so any of the four may be null, and readers must check
        /// each one before use.
        /// </summary>
        public SendCardInfo MasterSendCardInfo { get; set; }
        public SendCardInfo ReduSendCardInfo { get; set; } 
        public SendCardInfo MasterLoopSendCardInfo { get; set; } 
        public SendCardInfo ReduLoopSendCardInfo { get; set; } 
        public ScanBoardInfo scanBoardInfo { get; set; } 
    }

    /// <summary>
    /// ModelID indexes the hardware table while SendCardType holds the model name, and nothing here
    /// keeps the two consistent.
    /// </summary>
    public class SendCardInfo
    {
        /// <summary>
        /// 具体硬件位置 ：发送卡一般为HUB01 / Console
        /// </summary>
        public SenderAddress Address { get; set; }

        /// <summary>
        /// 发送卡的的数量
        /// </summary>
        public int SendCardCount { get; set; }

        /// <summary>
        /// 卡的型号 以做硬件配置表
        /// </summary>
        public string SendCardType { get; set; }

        /// <summary>
        /// 硬件配置表索引
        /// </summary>
        public int ModelID { get; set; }
        //处理器工作状态最高报警级别
        public AlarmConfig.AlarmLevel TemperatureLevel { set; get; }
        //电压最高报警级别
        public AlarmConfig.AlarmLevel VoltageLevel { set; get; }
        //风扇异常最高报警级别
        public AlarmConfig.AlarmLevel FanLevel { set; get; }
        //视频输出最高报警级别
        public AlarmConfig.AlarmLevel DVILevel { set; get; }
        //端口连接最高报警级别
        public AlarmConfig.AlarmLevel PortLevel { set; get; }
    }
    /// <summary>
    /// The level properties are independent maxima. If an overall worst level is needed, the caller
    /// must take it across all of them.
    /// </summary>
    public class ScanBoardInfo 
    {
        /// <summary>
        /// ErrorScanBoardCount and WarningScanBoardCount are independent figures. Nothing here
        /// limits them to ScanBoardCount or stops a board from being counted in both.
        /// </summary>
        public int ScanBoardCount { get; set; }
        public int ErrorScanBoardCount { get; set; }
        public int WarningScanBoardCount { get; set; }

        //箱体工作状态最高报警
        public AlarmConfig.AlarmLevel ScanBoardstateLevel { get; set; }
        //箱体工作温度最高报警
        public AlarmConfig.AlarmLevel ScanBoardTempLevel { get; set; }
        //箱体工作电压最高报警
        public AlarmConfig.AlarmLevel ScanBoardVoltage { get; set; }
        //接收卡工作状态最高报警
        public AlarmConfig.AlarmLevel TemperatureLevel { set; get; }
        //监控卡异常最高报警
        public AlarmConfig.AlarmLevel MonitorCardLevel { set; get; }
        //箱体烟感异常最高报警
        public AlarmConfig.AlarmLevel SmokeLevel { set; get; }
        //风扇状态异常最高报警
        public AlarmConfig.AlarmLevel FanLevel { set; get; }
        //供电状态异常最高报警
        public AlarmConfig.AlarmLevel PowerLevel { set; get; }
        //线缆异常最高报警
        public AlarmConfig.AlarmLevel LineLevel { set; get; }
        //箱门异常最高报警
        public AlarmConfig.AlarmLevel BoxDoorLevel { set; get; }
        //模组异常最高报警
        public AlarmConfig.AlarmLevel ModuleLevel { set; get; }

    }
}
