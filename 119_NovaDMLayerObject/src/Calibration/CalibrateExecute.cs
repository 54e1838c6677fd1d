using System;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    ///  批量校正设置参数
    /// </summary>
    public enum CalibrateExecute
    { 
        /// <summary>
        /// Value 0 and the enum default, so an unset setting selects no calibration.
        /// </summary>
        None,
        /// <summary>
        /// 低灰校正
        /// </summary>
        LowGray,
        /// <summary>
        /// 亮度校正
        /// </summary>
        Brightness,
        /// <summary>
        /// 色品校正
        /// </summary>
        ChromaLuminance,
        /// <summary>
        /// 全灰阶校正
        /// </summary>
        FullGrayScale,
        /// <summary>
        /// 快速校正
        /// </summary>
        Precise
    }
}
