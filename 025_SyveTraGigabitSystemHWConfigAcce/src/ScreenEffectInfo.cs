namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 屏效果信息：18bit模式、ClearView及颜色管理 (written for the build: the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ScreenEffectInfo
    {
        /// <summary>
        /// 接收卡是否支持18bit
        /// </summary>
        public bool IsSupport { get; set; }

        public bool IsSupportColorManaage { get; set; }

        public bool Enable18BitModel { get; set; }

        public bool EnableClearView { get; set; }

        public int ClearViewValue { get; set; }

        public byte ColorData { get; set; }

        public byte[] ColorCoefData { get; set; }
    }
}
