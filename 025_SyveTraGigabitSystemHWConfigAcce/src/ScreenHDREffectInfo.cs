using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// HDR效果信息：HDR状态与类型、环境亮度、屏峰值亮度、HDR10最小亮度、HLG模式、灰度深度 (written for the build: the tree does not hold this class; only the members its callers use).
    /// WriteHDRtypeInfo names the part that a write sets.
    /// </summary>
    public class ScreenHDREffectInfo
    {
        public bool IsSupportHDR { get; set; }

        public bool EnableHDRState { get; set; }

        public HDRType HDRSelectType { get; set; }

        public int AmbientLightValue { get; set; }

        public int ScreenPeakLightValue { get; set; }

        /// <summary>
        /// HDR10的最小亮度
        /// </summary>
        public int LowAshEffect { get; set; }

        public HLGModel HLGModel { get; set; }

        public bool Gray18BitEn { get; set; }

        public int GrayDepth { get; set; }

        public WriteHDRtype WriteHDRtypeInfo { get; set; }
    }
}
