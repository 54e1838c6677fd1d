/*
 * Supplies the chip type code and four fixed hex register preload strings for this chip by
 * overriding base-class members. Every member returns a constant, so the object holds no state and
 * needs no setup before use.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2169芯片的预存器IC数据定义
    /// </summary>
    public class ChipICND2169PRamICData : ChipSpecialICDataBase
    {
        public ChipICND2169PRamICData()
            : base()
        {
        }

        public override ChipType ChipType
        {
            // The same integer code, 288, is used by ChipICND2169ScannerConfigData, which builds
            // it with the two-argument ChipType constructor instead of a cast.
            get { return (ChipType)288; }
        }

        public override string RamAStr
        {
            get
            {
                // The four Ram strings are fixed hex literals that mix upper- and lower-case
                // digits. Each call returns the same text, and any edit changes the preload data
                // reported for this chip.
                return "038080000187062401808000058C28500380800007121C501B808005428804851B808009428804851B80800A428804851B80800B428804851B80800C4288048503880081408404850000a28200820404000080af00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "000080100187062401008020058C285080008021020707070000A222020706060000c424020706040000805f02070604";
            }
        }

        public override string RamCStr
        {
            get
            {
                return "0180801027121C50018180152288048501808039228804850180804A238A0485008080502083204C008080612288048500008070000402200180808B238A0485008080902083204C008080A122880485000080AF20020408";
            }
        }
        public override string RamDStr
        {
            get
            {
                return "0180801027121C500181801522880485000080300004027F0180804027121C5001818049228804850000A2530082040804008070000204070000A263008204080180809027121C500181809A22880485000080aF20020408";
            }
        }
 
    }
}
