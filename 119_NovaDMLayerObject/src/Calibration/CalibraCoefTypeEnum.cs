using System;
using Nova.DMLayer.Common;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// 模组级系数存储类型
    /// </summary>
    public enum CalibraCoefTypeEnum
    {
        /// <summary>
        /// 色度系数
        /// </summary>
        ChromaCoefficientType = 0,
        /// <summary>
        /// 多层系数
        /// </summary>
        MultilayerCoefficientType = 1,
        /// <summary>
        /// 低灰系数
        /// </summary>
        LowGrayCoefficientType = 2,
        /// <summary>
        /// 全色系数
        /// </summary>
        AllCoefficientType = 3,
        /// <summary>
        /// 线性系数
        /// </summary>
        LineCoefficientType = 4,
        /// <summary>
        /// 实时系数
        /// </summary>
        DynamicCoefficientType = 5,
        /// <summary>
        /// 自适应系数
        /// </summary>
        AdaptiveCoefficientType = 6,
        /// <summary>
        /// 系数分批
        /// </summary>
        MultiBatchCoefficientType = 7,
    }
}
