namespace CoefficientAdjustment.CommonData
{
    /// <summary>
    /// 系数调节结果 (written for the build): OK, or why a calculation was refused.
    /// </summary>
    public enum CAType
    {
        OK = 0,
        ParameterError = 1,
        CoefficientOverflow = 2,
        ColorGamutError = 3,
        ThresholdError = 4,
    }
}
