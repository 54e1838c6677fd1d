using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 智能亮度调节时的色温信息 (written for the build: the tree does not hold this class; only the
    /// members its callers use): whether the colour temperature is adjusted, the brightness points
    /// of the chosen colour temperature, the point found for the target brightness, and, for chips
    /// whose current gain is set through a register configuration, that configuration and the
    /// register bytes built from it.
    /// </summary>
    public class ColorTempInfo
    {
        public bool IsColorTempAdjust { get; set; }

        public List<ColorTempBrightInfo> BrightInfos { get; set; }

        public ColorTempBrightInfo AdjustBrightInfo { get; set; }

        public bool IsSupportCurrentGain { get; set; }

        public ChipRegistorConfigBase ChipConfig { get; set; }

        public byte[] SendGainBytes { get; set; }
    }
}
