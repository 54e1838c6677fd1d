/*
 * Gives the LD1074 special-IC data: chip type code 282, created anew on each read, and two fixed
 * hexadecimal strings for RAM A and RAM B. Both strings are returned as constants with no
 * computation.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLD1074SpecialICData : ChipSpecialICDataBase
    {
        public ChipLD1074SpecialICData()
        {

        }

        public override ChipType ChipType
        {
            get
            {
                return new ChipType(282);
            }
        }

        public override string RamAStr
        {
            get
            {
                /////00---行消隐打开 10-保存 08-im消隐
                /////17 Ram_IC_Pixel_Step（串色矫正）0---0.005  2---0.005 2-0.0025
                /////第二步DE_same_VR  17打开：不支持门级打开 10保存 08im
                return "00008000018604241980800002880A2C1980800500020485198080000084021C398080070082050101808000018606242180806100C484850000A262008204040000808F00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                // Returns the same constant string on every read; no input affects it.
                return "000080000186042428008011020707070800A212020706060800C414020706040800804F02070604";
            }
        }
    }
}
