/*
 * Supplies fixed data for one special chip: a constant chip-type code and a constant hex string
 * exposed as RamAStr. Both override members of ChipSpecialICDataBase.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 260miniPRam数据
    /// </summary>
    public class ChipICN2260miniPRamICData : ChipSpecialICDataBase
    {
        #region IChip260RGBVIC成员

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return (ChipType)313;
            }
        }

        public override string RamAStr
        {
            get
            {
                // The same fixed hex text is returned on every read, with no computation.
                return "00008010000002040800802000003E7C1000803000003E40180080400000038700008050000002040800806000003E7C3000807000003060380080800000038740008090000003C0000080A000000204080080B000003E7C580080C000003060600082d100000285f80080AF00000408";
            }
        }
        #endregion
    }
}
