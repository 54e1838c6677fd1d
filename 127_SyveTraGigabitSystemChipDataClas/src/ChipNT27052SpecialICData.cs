/*
 * Supplies the NT27052 special-IC data: chip type 310, reached by explicit conversion from an int,
 * and three fixed hexadecimal strings for RAM A, B and C. The strings are literals, so every call
 * returns the same text.
 */
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
    {
    public class ChipNT27052SpecialICData : ChipSpecialICDataBase
        {
        public override ChipType ChipType
            {
            get { return (ChipType)310; }
            }

        public override string RamAStr
            {
            get
                {
                return "01808000018606280180800007111C500180800a450d048519880031008404850080A232008204040080805F00820404";
                }
            }

        public override string RamBStr
            {
            get
                {
                return "0000800001860628400080000207060508008021220707070800A222020706060800C424020706040800805F02070604";
                }
            }

        public override string RamCStr
            {
            get
                {
                return "01808010019506690180802007101C5001808039450C04850180804007101C500180805A440A048541808061400004850180807007101C500180808B440A048541808091400004850080800F0082040C";
                }
            }
        }
    }
