/*
 * Supplies the RAM A, B and D strings used for the CX5721 as fixed hex literals, tied to the same
 * chip type value as the other CX5721 classes. Nothing is computed: each property returns the same
 * literal every time, and the constructor does nothing.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 定义芯片的ramA, ramB, ramD的数据字符串
    /// </summary>
    public class ChipCX5721SpecialICData : ChipSpecialICDataBase
    {
        #region public override

        /// <summary>
        /// A new ChipType is made on each read, using the same arguments as the other CX5721
        /// classes.
        /// </summary>
        override public ChipType ChipType { get { return new ChipType(0x0108, false); } }

        override public string RamAStr
        {
            get
            {
                return "01808010010504140180802007111c440180803a00e1c285000080400000000501880041008402850000a244000000040000800F00820404";
            }
        }
        override public string RamBStr
        {
            get
            {
                return "00008010000000140000802000000044000080304000000108008031000000070800a232000000060800c434000000840800800f00000004";
            }
        }
        override public string RamDStr
        {
            get
            {
                return "0180801007111c440180802580e1c2850180803007111c440180804580e1c2850180805007111c440180806580e1c2850180807007111c440180808580e1c2850180809007111c44018080a580e1c285018080b007111c44018080c580e1c285018080d0038a0e28000080e00000001c008782d00000021001808100008142850000a4c3000004080000800f00000204";
            }
        }
        #endregion

        #region ctor
        public ChipCX5721SpecialICData()
        {
        }
        #endregion
    }
}
