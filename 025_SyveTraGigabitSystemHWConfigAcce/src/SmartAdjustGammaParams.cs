namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 智能亮度调节时的Gamma参数：是否调节Gamma、Gamma值（十倍值） (written for the build: the tree
    /// does not hold this class; only the members its callers use).
    /// </summary>
    public class SmartAdjustGammaParams
    {
        public bool IsGammaAdjust { get; set; }

        public int GammaValue { get; set; }
    }
}
