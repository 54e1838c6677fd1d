/*
 * Identifies the TBS2218 and supplies two fixed hexadecimal strings for RAM A and RAM B; every
 * read returns the same text, so editing a string changes what every consumer of that property
 * receives.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTBS2218SpecialICData:ChipSpecialICDataBase
    {
        
        public override ChipType ChipType
        {
            get { return ChipType.ChipTBS2218; }
        }

        public override string RamAStr
        {
            get
            {
                return "01808000020702280180800C040B02850180800A050D028501880031408402850000A232008202040000805F00820204";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "01808000010502280180800000000018098080000000004008008031020707030800A232020706060800C434020706040800806F02070604";
            }
        }
    }
}
