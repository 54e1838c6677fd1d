using System.Collections.Generic;
using System.Drawing;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 记录冻结区域校正系数的数据结构
    /// </summary>
    public class ScanBoardSelRectCoefInfo
    {
        /// <summary>
        /// 扫描板信息
        /// </summary>
        public ScanBoardRegionInfo ScanBoardInfo;
        /// <summary>
        /// 冻结区域与系数设置的映射表
        /// </summary>
        public List<ScanBoardRectCoefMapping> CoefMapping;
    }

    /// <summary>
    /// 记录冻结区域与系数的映射关系
    /// </summary>
    public class ScanBoardRectCoefMapping
    {
        /// <summary>
        /// 扫描板被冻结的区域（扫描板内区域）
        /// </summary>
        public Rectangle ScanBoarSelRect;

        /// <summary>
        /// 冻结区域对应的系数
        /// </summary>
        public byte[] Coefficients;
    }
}
