/*
 * Supplies DP3369S special function data as fixed hexadecimal strings for RAM blocks A, B and D.
 * Each string is built by concatenating literals on every read, so callers get identical contents
 * each time.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 特殊功能字
    /// </summary>
    public class ChipDP3369SSpecialICData : ChipSpecialICDataBase
    {
        public override Common.ChipType ChipType
        {
            get { return SyveTra.GigabitSystem.Common.ChipType.DP3369S; }
        }

        public override string RamAStr
        {
            get
            {
                string str = "";
                str += "0980800008122054018080000207085401808000018606240180800007111c54" +
                       "0180800a4288048501880051008404850000a252008204040000807f00820404";
                return str;
            }
        }

        public override string RamBStr
        {
            get
            {
                string str = "";
                str += "0180800007921e54000080000186042400008021020707070000a22202070606" +
                       "0000c424020706040000805f02070604";
                return str;
            }
        }
        public override string RamDStr
        {
            get
            {
                string str = "";
                // Replace removes the space inside the first literal before concatenation, so the
                // resulting string holds only hex digits.
                str += "0180800027122450018180152288008101808029228800810001803000040 27f".Replace(" ", "") +
                       "0000a243208204080180805a2288008104008070200204370000a26320820408" +
                       "0180808b228800810000809f20020408";
                return str;
            }
        }
    }
}
