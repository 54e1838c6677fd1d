/*
 * Provides three fixed hex-digit strings for chip type 0x130 through RamAStr, RamBStr and RamCStr.
 * The text is returned exactly as written.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218SpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// Built by casting 0x130, while the other classes use the constructor with false; the code
        /// value must stay the same as theirs.
        /// </summary>
        public override ChipType ChipType { get { return (ChipType)0x130; } }

        public override string RamAStr
        {
            get
            {
                return
@"018080000207022801808009040B028501808005050D028501880031010402850000A232008202040000805F00820204";
            }
        }
        public override string RamBStr
        {
            get
            {
                return
@"00008000000000280000800000000040000080000000007C400080000000000200008041000000074000A242000000020000C444000000040000807F00000004";
            }
        }
        public override string RamCStr
        {
            get
            {
                return
@"018080102207022801808025040B028501818219050D02850180804A040B02850180805B050D02850180806C060F02850080807020000278018080812000028501808090230902300080800F20820208";
            }
        }
    }
}
