using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 新芯片体系的色温信息：电流增益经芯片扩展属性(ICurrentGainChip)下发 (written for the build:
    /// the tree does not hold this class; only the members its callers use).
    /// </summary>
    public class ColorTempInfoNew : ColorTempInfo
    {
        public ChipType ChipType { get; set; }

        public ICurrentGainChip ChipGain { get; set; }
    }
}
