/*
 * Supplies fixed FM6373C RAM contents as four hex strings, A to D, along with the chip type. Each
 * getter returns the same literal on every read, and nothing is computed.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// Ram data class
    /// </summary>
    public class ChipFM6373CPRamICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// Chip type
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ChipType ChipType
        {
            // This getter casts the integer 406 to ChipType, the same number the auto-set and
            // scanner-config classes pass to the ChipType constructor.
            get { return (SyveTra.GigabitSystem.Common.ChipType)406; }
        }

        /// <summary>
        /// Ram A data
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // A fixed hex string returned as it stands; nothing here parses or checks it.
                return "038080000187062401808000058C28500380800007121C501B808005428804851B808009428804851B80800A428804851B80800B428804851B80800C4288048503880081408404850000a28200820404000080af00820404";
            }
        }

        /// <summary>
        /// Ram B data
        /// </summary>
        public override string RamBStr
        {
            get
            {
                // The RAM B string is much shorter than the other three.
                return "000080100187062401008020058C285080008021020707070000A222020706060000c424020706040000805f02070604";
            }
        }

        /// <summary>
        /// Ram C data
        /// </summary>
        public override string RamCStr
        {
            get
            {
                return "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000";
            }
        }

        /// <summary>
        /// Ram D data
        /// </summary>
        public override string RamDStr
        {
            get
            {
                return "0180801027121C500181801522880485000080300004027F0180804027121C5001818049228804850000A2530082040804008070000204070000A263008204080180809027121C500181809A22880485000080aF20020408";
            }
        }
    }
}
