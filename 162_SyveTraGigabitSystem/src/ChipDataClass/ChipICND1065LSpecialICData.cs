/*
 * Provides the ICND1065L chip type and four fixed hexadecimal RAM strings, A to D, through
 * overrides of ChipSpecialICDataBase; the strings are returned as literals and are not parsed
 * here.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipICND1065LSpecialICData : ChipSpecialICDataBase
    {
        public ChipICND1065LSpecialICData()
        { }

        /// <summary>
        /// Unlike the scanner config class, which caches its ChipType, this builds a new ChipType
        /// on every read.
        /// </summary>
        public override ChipType ChipType => new ChipType(ConfigData.ChipType, false);

        /// <summary>
        /// Each RAM property returns the same constant text on every read.
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return "038080000187062401808000058C28500380800007121C501B808005428804851B808009428804851B80800A428804851B80800B428804851B80800C4288048503880081408404850000A28200820404000080AF00820404";
            }
        }

        public override string RamBStr
        {
            get
            {
                return "000080100187062401008020058C2850400080300083106280008031020707074000A232020706060000C434020706040000806F02070604";
            }
        }

        public override string RamCStr
        {
            get
            {
                return "0180801027121C5001828015228804850180803021860638000080400004027F0180805027121C5001818059228804850000A26300820408040080800002082000008090000002300000A27300820408018080B027121C50018280BA228804850000800F20020408";
            }
        }

        public override string RamDStr
        {
            get
            {
                return "0180801007121C5001808025828802890180803582880289018080458288028900008050000402430000A253008204080180807582880289040080800002047C0000A47300820408018080A582880289018080B582880289018080C582880289018080D5828802890000800F00000208";
            }
        }
    }
}
