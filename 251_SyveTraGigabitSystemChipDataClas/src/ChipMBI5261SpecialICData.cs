/*
 * Supplies the chip type and three fixed RAM images, given as hex text, for chip type 290, the
 * same code ChipMBI5261ScannerConfigData uses. Each RAM getter returns the same literal on every
 * read.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 三色恒流RGB(老6261)
    /// </summary>
    public class ChipMBI5261SpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                // Each read creates a new ChipType instance.
                return new ChipType(290);
            }
        }

        /// <summary>
        /// RAM0
        /// </summary>
        public override string RamAStr
        {
            get
            {
                // Returned verbatim, as are RamBStr and RamCStr.
                return "0380800e01e6Fc27039900100000007c03808000018604240380800007921C50038080054267C48503880051408404850000a252008204040000805f008204040000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000003808000018604240380800007921C5003808009440b0485039900300000007c0380800007921C500B808009440b048503880061408404850000a262008204040000806f00820404";
            }
        }

        /// <summary>
        /// RAM1
        /// </summary>
        public override string RamBStr
        {
            get { return "0000800001860424080080000207060688008021020707070800A222020706060800c424020706040800805f02070604"; }
        }

        /// <summary>
        /// RAM2
        /// </summary>
        public override string RamCStr
        {
            get
            {
                return "01808000260e1448000080000000001c0180800028121C50018302252267C48501808000040b0e38000080000000001c018080000104021400808002008204850000812F20820408000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001808000260e1448000080000000001c0180800028121C50018080052207048501808000040b0e38000080000000006001808000010402140000A243008204080000804F20820408";
            }
        }
    }
}
