/*
 * Holds sender-card HDR settings: the HDR mode, the source peak brightness with a second rewrite
 * value and a flag for it, and the PQ, source and gamma mode selections. Clone duplicates them
 * through ICloneable. Defaults start at 1000 nits with PQmode and no PQ or source mode.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class HDRSenderParameter : ICloneable
    {
        public HDReModeState HDRMode { get; set; } = HDReModeState.PQmode;

        /// <summary>
        ///  单源的亮度 nit单位
        /// </summary>
        public int SourceMaxBright { get; set; } = 1000;

        /// <summary>
        /// Starts at 1000, matching SourceMaxBright, so setting IsReWriteSourceMaxBright alone does
        /// not change the brightness value.
        /// </summary>
        public int RewriteSourceMaxBright { get; set; } = 1000;

        /// <summary>
        /// 修改SourceMaxBright  强制将参数写到SetFrameInfo中去
        /// </summary>
        public bool IsReWriteSourceMaxBright { get; set; } = false;
        /// <summary>
        /// 使用哪种PQ
        /// </summary>
        public PQMode PQMode { get; set; } = PQMode.None;
        /// <summary>
        ///  使用哪种SourceMode
        /// </summary>
        public SourceMode SourceMode { get; set; } = SourceMode.None;
        /// <summary>
        /// 使用哪种Gamma
        /// </summary>
        public HDEnableMode UseGammaMode { get; set; } = HDEnableMode.HDRm;

        public object Clone()
        {
            // Every property is assigned into a new instance. The result comes back as object, so
            // callers must cast it to HDRSenderParameter.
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
}
