/*
 * Supplies fixed RAM A, B and D hex strings for chip type 0x0100 through overrides of
 * ChipSpecialICDataBase; each getter returns the same constant text, and the constructor sets
 * nothing.
 */
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    ///<summary>
    /// 特殊IC的数据
    ///</summary>
    public class ChipSM16389SFSpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType on every read; 0x0100 matches the other two classes for this
                // chip.
                return new ChipType(0x0100);
            }
        }

        /// <summary>
        /// 特殊IC的RAMA数据
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // Constant literal; the getter does no computation, so editing it changes the data
                // every caller receives.
                return "03808000018606240380800007111C501B808005428804851B808009428804851B80800AC28804851B80800B428804851B80800C4288048503880071408404850000a272008204040000809f00820404";
            }
        }

        /// <summary>
        /// 特殊IC的RAMB数据
        /// </summary>
        public override string RamBStr
        {
            get
            {
                return "00808010002187060080802012C614508280802110C483070080A222110383060000c424110383040000805F11038304";
            }
        }

        /// <summary>
        /// 特殊IC的RAMD数据
        /// </summary>
        public override string RamDStr
        {
            get
            {
                return "01808000050E14400180800007121C50198080054288048519808009428804851980800AC28804851980800B428804851980800C428804850000A2732082040801880091438B0E35018080A1208202100000A28320820211000080BF00820404";
            }
        }

        /// <summary>
        /// 构造
        /// </summary>
        public ChipSM16389SFSpecialICData()
        {
        }
    }

}
