using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 3153芯片特殊IC数据
    /// </summary>
    public class ChipDP3153SpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片型号
        /// </summary>
        public override ChipType ChipType { get { return ChipType.eChipTypeDP3153; } }

        /// <summary>
        /// RAM A数据
        /// </summary>
        public override string RamAStr { get { return "0980800007921E54018080000207085401808000018606240180800007111C540180800A4288048501880051008404850000A252008204040000807F00820404"; } }

        /// <summary>
        /// RAM B数据
        /// </summary>
        public override string RamBStr { get { return "0180800007921E54000080000186042400008021020707070000A222020706060000C424020706040000805F02070604"; } }

        /// <summary>
        /// RAM C数据
        /// </summary>
        /// <remarks>正常驱动</remarks>
        public override string RamCStr { get { return "0180801027121c50018180152288048501808039228804850180804a238a0485008080502083204c008080612288048500008070000402200180808b238a0485008080902083204c008080a122880485000080af200204080000000000000000"; } }

        /// <summary>
        /// RAM D数据
        /// </summary>
        /// <remarks>三行三列驱动</remarks>
        public override string RamDStr { get { return "018080002712245001818015228800810180802922880081000180300004027F0000A243208204080180805a2288008104008070200204370000A263208204080180808b228800810000809F20020408"; } }
    }
}
