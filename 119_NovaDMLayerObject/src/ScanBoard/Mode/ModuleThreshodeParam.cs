using System;

namespace Nova.DMLayer.Object.ScanBoard.Mode
{
    /// <summary>
    /// 电压、温度报警阈值
    /// </summary>
   public class  ModuleThreshodeParam
    {
        /// <summary>
        /// 温度预警校准状态查询的最小阈值
        /// </summary>
        public int TempWarnMinVal { get; set; }
        /// <summary>
        /// 温度预警校准状态查询的最大阈值
        /// </summary>
        public int TempWarnMaxVal { get; set; }
        /// <summary>
        /// 温度故障校准状态查询的最小阈值
        /// </summary>
        public int TempFaultMinVal { get; set; }
        /// <summary>
        /// 温度故障校准状态查询的最大阈值
        /// </summary>
        public int TempFaultMaxVal { get; set; }
        /// <summary>
        /// 模块供电电压查询和校准状态查询的最小阈值
        /// </summary>
        public double VoltageFaultMinVal { get; set; }
        /// <summary>
        /// 模块供电电压查询和校准状态查询的最大阈值
        /// </summary>
        public double VoltageFaultMaxVal { get; set; }
    }
}
