/*
 * Plain settings object for scan-card HDR values: screen peak brightness in nits, a second
 * brightness value with a bool flag to use it, a low-brightness coefficient, a surround-lighting
 * level and a clip level. Clone duplicates all of them through ICloneable.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    public class HDRScanParameter : ICloneable
    {
        /// <summary>
        /// 屏体的最大亮度  nit 单位
        /// </summary>
        public int ScreenMaxBright { get; set; } = 1000;

        /// <summary>
        /// Defaults to 1000, the same as ScreenMaxBright, so turning on the flag without setting
        /// this keeps the same peak brightness.
        /// </summary>
        public int ReWriteScreenMaxBrightReWrite { get; set; } = 1000;
        /// <summary>
        /// 修改屏体的最大亮度
        /// </summary>
        public bool IsReWriteScreenMaxBright { get; set; } = false;
        /// <summary>
        /// 低亮度的时候  亮度lim 的系数
        /// </summary>
        public int LowPayValue { get; set; } = 0;
        /// <summary>
        /// 周围的光亮的大小  是几类光
        /// 周围很暗 ?  适中 周围很亮 适中周围偏亮
        /// [0,25)   [25,50)  [50,75)  [75,100)
        /// </summary>
        public int SurroundLightingValue { get; set; } = 0;
        /// <summary>
        /// 动态范围
        /// </summary>
        public int ClipLevel { get; set; } = 0;

        public object Clone()
        {
            // Copies every property into a new instance. All of them are int or bool, so the copy
            // shares no state with the source. Callers cast the object result back to
            // HDRScanParameter.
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
}
