/*
 * Supplies the ICND2168 chip type and three constant hex strings for the A, B and
 * timing-transition RAM regions by overriding the base class's members; nothing is computed, and
 * every read returns the same literal.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ICND2168 PRam图芯片数据通用类
    /// </summary>
    public class ChipICND2168PRamICData : Common.ChipSpecialICDataBase
    {
        #region ChipSpecialICDataBase 成员
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override Common.ChipType ChipType
        {
            get { return Common.ChipType.Chip_ICND2168; }
        }
        /// <summary>
        /// A区数据报
        /// </summary>
        public override string RamAStr
        {
            // The literal mixes upper- and lower-case hex digits and is returned exactly as
            // written, with no parsing or validation here.
            get { return "038080000186062403808000058C1E4C0380800007121C501B808005428804851B808009428704851B80800A428804851B80800B428704851B80800C4288048503880081408304850000a28200820404000080af00820404"; }
        }
        /// <summary>
        /// B区数据报
        /// </summary>
        public override string RamBStr
        {
            get { return "0000800001860424080080000207060608008021020707070800A222020706060800C424020706040800805F02070604"; }
        }
        /// <summary>
        /// 时序过渡区数据
        /// </summary>
        public override string RamDStr
        {
            get { return "0180800007131C5419808005C289048519808009C28804850180800A82890485000080300004027f0180800027121C500180807bA28804850180808cA28704850400A083000204060180800027121C540180800bC28804850180800cC2870485000080CF20020408"; }
        }
        #endregion
    }

}
