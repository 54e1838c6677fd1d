/*
 * Pairs a chip type value with the display string used to name it.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem
{
    public class ChipSource
    {
        public ChipType ChipType { get; set; }
        public string ChipTypeStr { get; set; }
    }
}
