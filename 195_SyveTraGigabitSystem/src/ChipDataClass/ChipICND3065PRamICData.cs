/*
 * Supplies fixed register data for the chip whose type code is 0x127. Each of the four RamXStr
 * overrides returns a constant hexadecimal string, and ChipType converts 0x127, the same code the
 * scanner config class for this chip reports. Nothing is computed, cached or written back.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;

    /// <summary>
    /// PRam IC的类
    /// </summary>
    public class ChipICND3065PRamICData : ChipSpecialICDataBase
    {
        #region 属性
        /// <summary>
        /// IC类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return (ChipType)0x127; }
        }
        /// <summary>
        /// 表A数据
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // The tables differ in length, and the hex text mixes upper- and lower-case
                // digits. A consumer that compares the text instead of parsing it as hex would see
                // differences that are not in the bytes.
                string tableA = "038080000187062401808000058C28500380800007121C501B808005428804851B808009428804851B80800A428804851B80800B428804851B80800C4288048503880081408404850000a28200820404000080af00820404";
                return tableA;
            }
        }
        /// <summary>
        /// 表B数据
        /// </summary>
        public override string RamBStr
        {
            get
            {
                // Table B is the shortest of the four, so code that reads these strings cannot
                // assume one fixed table size.
                string tableB = "000080100187062401008020058C285080008021020707070000A222020706060000c424020706040000805f02070604";

                return tableB;
            }

        }

        /// <summary>
        /// 表C数据
        /// </summary>
        public override string RamCStr
        {
            get
            {
                string tableC = "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000";
                return tableC;
            }
        }
        /// <summary>
        /// 表D数据
        /// </summary>
        public override string RamDStr
        {
            get
            {
                string tableD = "0180801027121C500181801522880485000080300004027F0180804027111C5001820049228804850000A2530082040804008070000204070000a263008204080180809027121C500182009A22880485000080aF20020408";
                return tableD;
            }
        }
        #endregion
    }
}
