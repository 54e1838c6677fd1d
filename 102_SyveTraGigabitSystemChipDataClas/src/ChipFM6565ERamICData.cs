/*
 * Supplies the FM6565E's four RAM configuration blocks, A to D, as fixed text of hexadecimal
 * digits; each property returns the same literal on every read and nothing here parses or checks
 * it.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 数据通讯过程中会使用到的一些数据和方法
    /// </summary>
    public class ChipFM6565ERamICData : ChipSpecialICDataBase
    {
        public ChipFM6565ERamICData()
        {
        }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType { get { return (ChipType)405; } }


        /// <summary>
        /// RAM-A配置数据
        /// </summary>
        public override string RamAStr
        {
            get
            {
				// Returned unchanged, so editing the literal changes the data for block A
				// directly.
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
				return "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000";  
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
