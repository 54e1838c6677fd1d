
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 扫描板计算参数接口
    /// </summary>
    public interface IScanBoardCapability
    {
        /// <summary>
        /// 每个SUBFIELD中消除消隐数据后最大有效数据码个数
        /// </summary>
        int TotalUnitNumPerSubField { get; }

        /// <summary>
        /// 最大下载点数
        /// </summary>
        int MaxLoadedPixels { get; }

        /// <summary>
        /// _brightEfficiency
        /// </summary>
        float BrightEfficiency { get; }

        /// <summary>
        /// 是否有最小OE
        /// </summary>
        bool IsHasMinimumOE { get; }

        /// <summary>
        /// 最小Oe
        /// </summary>
        int MinimumOE{ get; }

        /// <summary>
        /// 点数
        /// </summary>
        int TotalGclkUnitNumPerScan { get; }         

        /// <summary>
        /// 一帧中包含的灰度时间
        /// </summary>
        int LightTimePerSubField { get; }

        /// <summary>
        /// 结果中的第二个LightingTime
        /// </summary>
        int LightTimeNum2 { get; }

        /// <summary>
        /// 亮效
        /// </summary>
        int TotalLightCdfResault { get; }
        

        /// <summary>
        /// 刷新扫描板计算参数类中的扫描速度，OE等参数
        /// </summary>
        /// <param name="scanBdProp">扫描板配置类</param>
        /// <param name="vsFreq">场频</param>
        /// <returns>流程是否缺失</returns>
        bool UpdateParameters(ScanBoardProperty scanBdProp, float vsFreq);
    }
}
