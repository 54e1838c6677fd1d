/*
 * Carries HDR settings in two groups, one for the scan boards and one for the sender, and
 * HDRUIParameter bundles one of each. Both groups copy themselves property by property in Clone
 * into a new instance. HDRUIParameter has no Clone, so copying its reference shares both groups.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class HDRScanParameter : ICloneable
    {
        /// <summary>
        /// 小屏亮度上限
        /// </summary>
        public int ScreenMaxBright { get; set; } = 1000;
        /// <summary>
        /// Defaults to 1000 like ScreenMaxBright, with IsReWriteScreenMaxBright off.
        /// </summary>
        public int ReWriteScreenMaxBrightReWrite { get; set; } = 1000;
        public bool IsReWriteScreenMaxBright { get; set; } = false;
        /// <summary>
        /// 小屏亮度下限
        /// </summary>
        public int LowPayValue { get; set; }
        /// <summary>
        /// 环境光
        /// </summary>
        public int SurroundLightingValue { get; set; }
        /// <summary>
        /// 小屏Gamma阶段
        /// </summary>
        public int ClipLevel { get; set; }

        /// <summary>
        /// Every property is copied into a new object, so changing the clone's properties leaves
        /// this instance unchanged.
        /// </summary>
        public object Clone()
        {
            return new HDRScanParameter()
            {
                ScreenMaxBright = this.ScreenMaxBright,
                ReWriteScreenMaxBrightReWrite = this.ReWriteScreenMaxBrightReWrite,
                IsReWriteScreenMaxBright = this.IsReWriteScreenMaxBright,
                LowPayValue = this.LowPayValue,
                SurroundLightingValue = this.SurroundLightingValue,
                ClipLevel = this.ClipLevel
            };
        }
    }

    public class HDRSenderParameter : ICloneable
    {
        public HDReModeState HDRMode { get; set; }
        /// <summary>
        /// SourceMaxBright and RewriteSourceMaxBright both start at 1000, and the rewrite flag
        /// starts off.
        /// </summary>
        public int SourceMaxBright { get; set; } = 1000;
        public int RewriteSourceMaxBright { get; set; } = 1000;
        public bool IsReWriteSourceMaxBright { get; set; } = false;
        public PQMode PQMode { get; set; } = PQMode.Close;
        public SourceMode SourceMode { get; set; } = SourceMode.Close;
        public HDEnableMode UseGammaMode { get; set; } = HDEnableMode.Close;

        /// <summary>
        /// Copies all seven properties, including HDRMode, which has no explicit default.
        /// </summary>
        public object Clone()
        {
            return new HDRSenderParameter()
            {
                HDRMode = this.HDRMode,
                SourceMaxBright = this.SourceMaxBright,
                RewriteSourceMaxBright = this.RewriteSourceMaxBright,
                IsReWriteSourceMaxBright = this.IsReWriteSourceMaxBright,
                PQMode = this.PQMode,
                SourceMode = this.SourceMode,
                UseGammaMode = this.UseGammaMode
            };
        }
    }

    /// <summary>
    /// Neither property is initialised, so both are null until assigned.
    /// </summary>
    public class HDRUIParameter
    {
        public HDRSenderParameter HDRSenderParam { get; set; }
        public HDRScanParameter HDRScanParam { get; set; }
    }
}
