/*
 * Returns a new ChipType(265) on each read and a fixed hexadecimal string as RamAStr; neither
 * value depends on any state.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipCX5721SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get { return new ChipType(265); }
        }

        public override string RamAStr
        {
            get
            {
                return "018080000105022801808009420702850180D025028802850180800a420702850180802b428802850180800E0186023001880061008402850000A262008202040000807F00820204";
            }
        }
    }
}
