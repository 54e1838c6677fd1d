using Newtonsoft.Json;
using System;

namespace Nova.DMLayer.Object.ScanBoard
{
    /// <summary>
    /// 矫正数据包装
    /// </summary>
    public class CalibrationData
    {
        /// <summary>
        /// 低灰矫正数据byte[]
        /// </summary>
        public byte[] LowGrayCalibrationData { get; set; }
        /// <summary>
        /// 判断低灰是否跳过
        /// </summary>
        public bool LowGrayCalibrationSkiped { get; set; }
        /// <summary>
        /// 普通矫正数据byte[]
        /// </summary>
        public byte[] NormalCalibrationData { get; set; }
        /// <summary>
        /// 判断普通是否跳过
        /// </summary>
        public bool NormalCalibrationSkiped { get; set; }

        /// <summary>
        /// 低灰矫正结果文件的名称
        /// </summary>
        public string LowGrayResultFileName { get; set; } = "LowGrayCorrection.json";

        /// <summary>
        /// 普通矫正结果文件的名称
        /// </summary>
        public string NormalResultFileName { get; set; } = "sigleCabinetCorrection.json";
    }
}
