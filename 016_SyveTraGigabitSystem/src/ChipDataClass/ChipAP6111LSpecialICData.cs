/*
 * Supplies the special-IC data for chip type 261, adding only a chip type built anew on each read.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipAP6111LSpecialICData : ChipSpecialICDataBase
    {
        public ChipAP6111LSpecialICData()
        {
        }

        public override ChipType ChipType
        {
            get { return new ChipType(261); }
        }
    }
}
