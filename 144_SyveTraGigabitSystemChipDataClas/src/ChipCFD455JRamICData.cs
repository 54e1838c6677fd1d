/*
 * Exposes the CFD455J chip's fixed register and RAM data as hex-digit strings through the RamA,
 * RamB, RamC and ICRamA overrides of ChipSpecialICDataBase. Each property returns its constant
 * text unchanged, so any parsing happens in the code that reads these properties.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// ChipCFD455J的寄存器和Ram数据
    /// </summary>
    public class ChipCFD455JRamICData : ChipSpecialICDataBase
    {
        #region 属性

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // Each read builds a new ChipType instance.
            get { return new ChipType(emChipType.CFD455J); }
        }

        /// <summary>
        /// ChipCFD455J的RAMA值
        /// </summary>
        public override string RamAStr
        {
            // Returns the private constant as it stands; the RamB, RamC and ICRamA properties
            // follow the same pattern.
            get { return RamAString; }
        }

        /// <summary>
        /// ChipCFD455J的RAMB值
        /// </summary>
        public override string RamBStr
        {
            get { return RamBString; }
        }

        /// <summary>
        /// ChipCFD455J的RAMC值
        /// </summary>
        public override string RamCStr
        {
            get { return RamCString; }
        }

        /// <summary>
        /// ChipCFD455J的ICREG_RAMA值
        /// </summary>
        public override string ICRamAStr
        {
            // ICRamA's constant is 16 characters long, much shorter than the three RAM blocks.
            get { return ICRamAString; }
        }

        #endregion

        #region 字段

        /// <summary>
        /// ChipCFD455J的RAMA值定义
        /// </summary>
        private const string RamAString =
"01808010010504140180802007111C440180803A846BC48501880031008404850000A232008204040000800F00820404";

        /// <summary>
        /// ChipCFD455J的RAMB值定义
        /// </summary>
        private const string RamBString =
"0000801001050414040080208000000400008021000000070000A222000000060000C424000000040000805F00000004";

        /// <summary>
        /// ChipCFD455J的RAMC值定义
        /// </summary>
        private const string RamCString =
@"0181022001860620038080200000002001808030138a140701808042000000810000805f00000408";

        /// <summary>
        /// ChipCFD455J的ICREG_RAMA值定义，包括IC寄存器及RAM值
        /// </summary>
        private const string ICRamAString =
"120C0A0800001614";

        #endregion
    }
}
