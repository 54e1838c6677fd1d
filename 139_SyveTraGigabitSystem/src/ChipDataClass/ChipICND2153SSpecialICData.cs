/*
 * Supplies the fixed identity data for this chip: its type, taken from ConfigData, and four
 * constant hex strings used as the RAM data for channels A to D.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片特征数据
    /// </summary>
    public class ChipICND2153SSpecialICData : ChipSpecialICDataBase
    {
        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public ChipICND2153SSpecialICData()
        {
        }

        #endregion

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // A new ChipType is built from ConfigData on every read.
                return new ChipType(ConfigData.ChipType);
            }
        }

        /// <summary>
        /// A通道
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // Two literals are joined into one constant hex string, so editing either part
                // changes the channel A data.
                return
                    "038080000187062401808000058C28500380800007121C501B808005428804851B808009428804851B80800A428804851B"
                   +"80800B428804851B80800C4288048503880081408404850000a28200820404000080af00820404";
            }
        }

        /// <summary>
        /// B通道
        /// </summary>
        public override string RamBStr
        {
            get
            {
                // Single constant hex string for channel B.
                return "000080100187062401008020058C285080008021020707070000A222020706060000c424020706040000805f02070604";
            }
        }

        /// <summary>
        /// C通道
        /// </summary>
        public override string RamCStr
        {
            get
            {
               // Three literals are joined into the channel C string.
               return "0180801027121C50018180152288048501808039228804850180804A" +
                        "238A0485008080502083204C008080612288048500008070000402200180808B238A0485008080902083204C008080A12288" +
                        "0485000080AF20020408";
            }
        }

        /// <summary>
        /// D通道
        /// </summary>
        public override string RamDStr
        {
            get
            {
               // Two literals are joined into the channel D string.
               return "0180801027121C5001828015228804850180803021860638000080400004027F0180805027121C5001818059228804850000A263" +
                        "00820408040080800002082000008090000002300000A27300820408018080B027121C50018280BA228804850000800F20020408";
            }
        }
    }
}
