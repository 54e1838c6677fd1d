using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.View.Mode.Configure
{
    /// <summary>
    /// Which monitoring items a screen has. A Count field and its Sep*Config list describe the same
    /// hardware, each list entry written as cabinet index, common type and index within that type,
    /// for example 0-0-1.
    /// </summary>
    public class MonitorItemConfig
    {
        /// <summary>
        /// 发送卡工作状态
        /// </summary>
        public bool HasMonitorCard { get; set; }
        /// <summary>
        /// 处理器工作状态
        /// </summary>
        public bool HasMonitorHub { get; set; }

        /// <summary>
        /// 智模块工作状态
        /// </summary>
        public bool HasSamrtModule { get; set; }

        /// <summary>
        /// 箱体湿度监控
        /// </summary>
        public bool HasBoxHumidity { get; set; }
        /// <summary>
        /// 箱体烟感监控
        /// </summary>
        public bool HasSmoke { get; set; }
        /// <summary>
        /// 箱体门状态监控
        /// </summary>
        public bool HasBoxDoor { get; set; }

        /// <summary>
        /// 是否有箱体风扇
        /// </summary>
        public bool HasFans { get; set; }
        /// <summary>
        /// 箱体风扇数量
        /// </summary>
        public int FansCount { get; set; }
        /// <summary>
        /// 箱体风扇监控是否配成个数
        /// </summary>
        public bool HasSepMonitorFans { get; set; }
        /// <summary>
        /// 多箱体风扇对应的格式:  （0-0-1）各个表示（箱体序号-公共类型-该公共类型下箱体的序号）
        /// </summary>
        public List<MonitorReadTypeConfig.ParameterAdvanceExtended> SepFansConfig { get; set; }
        /// <summary>
        /// 是否有箱体电源
        /// </summary>
        public bool HasBoxPower { get; set;}
        /// <summary>
        /// 箱体电源数量
        /// </summary>
        public int BoxPowerCount { get; set;}
        /// <summary>
        /// 箱体电源监控是否配成个数
        /// </summary>
        public bool HasSepMonitorPower { get; set; }
        /// <summary>
        /// 多个箱体电源对应的格式:  （0-0-1）各个表示（箱体序号-公共类型-该公共类型下箱体的序号）
        /// </summary>
        public List<MonitorReadTypeConfig.ParameterAdvanceExtended> SepPowerConfig { get; set; }


        /// <summary>
        /// 智模块回路异常
        /// </summary>
        public bool HasWinding { get; set; }
        /// <summary>
        /// 智模块电源电压监控
        /// </summary>
        public bool HasModuleVoltage { get; set; }
        /// <summary>
        /// 智模块工作温度监控
        /// </summary>
        public bool HasModuleTempurature { get; set; }

        /// <summary>
        /// 检测是否有双接收卡的备份接收卡
        /// </summary>
        public bool HasDoubleRcvBackup { get; set; }
        /// <summary>
        /// 是有有多个就收卡供电电压
        /// </summary>
        public bool HasMultipPower { get; set; }
        /// <summary>
        /// 接收卡供电个数
        /// </summary>
        public int PowerBackupCount { get; set; }
        /// <summary>
        /// 多个接收卡供电类型配置个数
        /// </summary>
        public bool HasSepMonitorPowerBackup { get; set; }
        /// <summary>
        /// 多个接收卡供电类型对应的格式 
        /// </summary>
        public List<MonitorReadTypeConfig.ParameterAdvanceExtended> SepPowerBackupConfig { get; set; }
        /// <summary>
        /// 当前配置的监控卡个数
        /// </summary>
        public List<MonitorReadTypeConfig.ParameterAdvanceExtended> SepMCConfig { get; set; }  //暂时弃用
    }

}
