namespace Nova.Correct.Saturability.SaturabilityAndImagingArea
{
    /// <summary>
    /// 结构体,包含饱和度参数,白平衡参数: the result of the automatic saturation and imaging-area
    /// analysis (AutoAreaAnalysisEnentArgs.AutoParameters). The correction application only holds and
    /// passes it on.
    /// </summary>
    public struct AutoParameters
    {
    }
}
