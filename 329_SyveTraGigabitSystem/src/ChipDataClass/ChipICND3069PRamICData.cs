/*
 * Supplies fixed hex strings for chip type 0x176 by overriding the base class's chip type and its
 * four RAM string properties. Each getter returns the same literal on every call, so nothing here
 * can change these values at run time.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND3069PRamICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            // The same code 0x176 is used by ChipICND3069ScannerConfigData, which builds it with a
            // false second argument instead of a cast.
            get { return (ChipType)0x176; }
        }

        public override string RamAStr
        {
            get
            {
                // The string is returned unchanged; this class does not parse or check it.
                return "038080000187062401808000058C28500380800007121C501B808005428804851B808009428804851B80800A428804851B80800B428804851B80800C4288048503880081408404850000a28200820404000080af00820404";
            }
        }

        public override string RamBStr
        {
            get { return "000080100187062401008020058C285080008021020707070000A222020706060000c424020706040000805f02070604"; }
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
                return "0180801007121C5001808025828802890180803582880289018080458288028900008050000402430000A2530082040801808075828802890180808582880289040080900002047C0000A48300820408018080B582880289018080C582880289018080D582880289018080E582880289018080F5828802890000800F00000208";
            }
        }
    }
}
