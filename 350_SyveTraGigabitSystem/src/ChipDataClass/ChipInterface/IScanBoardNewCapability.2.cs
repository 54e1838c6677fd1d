using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 新特性（点间亮度校正、换卡免校正）的算法和一些参数集
    /// </summary>
    public interface IScanBoardNewCapability
    {
        /// <summary>
        /// 一个子场总的移位单元数
        /// </summary>
        int TotalUnitNumPerSubField { get; }

        /// <summary>
        /// 最大驱动像素点
        /// </summary>
        int MaxLoadedPixels { get; }

        /// <summary>
        /// 换卡免校正的可见度数据
        /// </summary>
        float BrightEfficiency { get; }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        bool IsHasMinimumOE { get; }

        /// <summary>
        /// 最小OE值
        /// </summary>
        int MinimumOE { get; }

        /// <summary>
        /// 每扫描时间内的总Gclk单元个数
        /// </summary>
        int TotalGclkUnitNumPerScan { get; }

        /// <summary>
        /// 每个子场中亮灯时间的对象（SM165灵巧模式之前的构架，4合1之后的构架用到）
        /// </summary>
        int LightTimePerSubField { get; }

        /// <summary>
        /// 每个子场中亮灯时间的对象--灵巧模式（SM165灵巧模式之前的构架，4合1之后的构架用到）
        /// </summary>
        int LightTimeNum2 { get; }

        /// <summary>
        /// 扫描时间内亮灯的总时间
        /// </summary>
        int TotalLightCdfResault { get; }

        /// <summary>
        /// 点间亮度修正表格中，表示的一个Ref总共是由几个Gclk合成的
        /// </summary>
        int GclkNumPerRef { get; }

        /// <summary>
        /// 根据扫描参数重新计算这个类实现对象的所有属性
        /// </summary>
        bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq);
    }
}
