using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 扫描板的新能力接口，专门为LS系列芯片设计
    /// </summary>
    public interface IScanBoardNewCapability
    {
        /// <summary>
        /// 总消隐行数
        /// </summary>
        int TotalUnitNumPerSubField { get; }

        /// <summary>
        /// 单模组最大负载点数
        /// </summary>
        int MaxLoadedPixels { get; }

        /// <summary>
        /// 满灰度亮灯效率
        /// </summary>
        float BrightEfficiency { get; }

        /// <summary>
        /// 是否使用不显示最小OE
        /// </summary>
        bool IsHasMinimumOE { get; }

        /// <summary>
        /// 不显示最小OE
        /// </summary>
        int MinimumOE { get; }

        /// <summary>
        /// Gclk时钟总输出单元数，包含无效,抽灰部分(LS电压灯敏送坏点计算重要参数)
        /// </summary>
        int TotalGclkUnitNumPerScan { get; }

        /// <summary>
        /// 电压灯敏满灰度亮灯时间-LS特有
        /// </summary>
        int LightTimePerSubField { get; }
        
        /// <summary>
        /// 半灰度1%占空比电压灯敏亮灯时间-LS特有
        /// </summary>
        int LightTimeNum2 { get; }

        /// <summary>
        /// 电压灯敏数据结果最大值-LS特有(16384-2)
        /// </summary>
        int TotalLightCdfResault { get; }

        /// <summary>
        /// Ref所占的GCLK数量
        /// </summary>
        int GclkNumPerRef { get; }

        /// <summary>
        /// 是否更新属性
        /// </summary>
        /// <param name="scanBdProp">扫描板属性</param>
        /// <param name="vsFreq">扫描频率</param>
        /// <returns>True有更改，false未更改</returns>
        bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq);
    }
}
