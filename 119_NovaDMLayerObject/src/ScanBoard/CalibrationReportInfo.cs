using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 显示标识测试Report报告
    /// </summary>
    public class CalibrationReportInfo
    {
        /// <summary>
        /// 线性矫正文件的名称
        /// </summary>
        public string LinearFileName { get; set; }

        /// <summary>
        /// 线性矫正数据
        /// </summary>
        public byte[] LinearData { get; set; }

        /// <summary>
        /// 颜色耦合增益矫正文件的名称
        /// </summary>
        public string ColorCouplingFileName { get; set; }

        /// <summary>
        /// 颜色耦合增益矫正数据
        /// </summary>
        public byte[] ColorCouplingData { get; set; }
    }
}
