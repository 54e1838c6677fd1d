using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The LS9001 chip: single-scan, 16 channels, driver function 7, as its LS9001H sibling
    /// (019), whose capability and calculator it uses, under its own name and type.
    /// </summary>
    public class ChipLS9001Info : ChipLS9001HInfo
    {
        public override string ChipName
        {
            get { return "LS9001"; }
        }

        public override ChipType ChipType
        {
            get { return ChipType.LS9001; }
        }
    }
}
