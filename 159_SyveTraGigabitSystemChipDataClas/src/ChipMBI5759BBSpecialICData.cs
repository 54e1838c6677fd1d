/*
 * Holds the default register contents for the customised B variant of the MBI5759 chip, as four
 * fixed hexadecimal strings for registers A to D. Together with a chip type, these overrides are
 * the only data the class adds to ChipSpecialICDataBase.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5759芯片B类定制修改后IC的寄存器默认数据
    /// </summary>
    public class ChipMBI5759BBSpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipMBI5759BBSpecialICData()
        {
        }
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            // Uses the same code 400 and false as the CFD955C classes.
            get { return new ChipType(400, false); }
        }
        /// <summary>
        /// 寄存器A的默认值分类16字节输出
        /// </summary>
        public override string RamAStr
        {
            // Each register getter returns a fixed literal. Changing a string changes the defaults
            // for every caller, and the four strings have different lengths.
            get { return "01808010010504140180802007111C4401808035440B04850180804007111C4401808059450D04850180806007111C440180807A460F04850180808007111C440180809B49150485018080A007111C44018080BC4A170485018080C007111C44018080DD4B190485018800D1008404850000A2D2008204080000800F00820408"; }
        }
        /// <summary>
        /// 寄存器B的默认值分类16字节输出
        /// </summary>
        public override string RamBStr
        {
            get { return "0000801000000420000080200000000600008021000000070000A222000000060000C424000000040000805F00000004"; }
        }
        /// <summary>
        /// 寄存器C的默认值分类16字节输出
        /// </summary>
        public override string RamCStr
        {
            // Unlike the other three registers, this string uses lowercase hex digits.
            get { return "0180801001861224028080201000030601808030138a038700808052000000810080805f00000408"; }
        }
        /// <summary>
        /// 寄存器D的默认值分类16字节输出
        /// </summary>
        public override string RamDStr
        {
            get { return "8000A2032082041801808020218606200180803027921e4801808045A50D028500008051208103870200A24320810418000444442081040800018600208104080000800F20810408"; }
        }
    }
}
