/*
 * Supplies chip type 307 and the register initial values for the DP5125H common chip by overriding
 * base-class properties. Group A returns an inline hex string, while group B returns the RamStrc
 * field.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipDP5125HCommonPRamICData : ChipSpecialICDataBase
    {
        public string RamStrd = "0180803a0185048501808005458e0485010080000a150002000080300082048700008041008204850000A242008204060000B443008204040000C644008204040000808F00820404";
        public string RamStrc = "00000000000000000180800502870485000080000082048500009031008204850000A232008204060000B433008204040000C634008204040000807F00820404";



        #region 通信相关
        /// <summary>
        /// 芯片类型名称
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(307);
            }
        }

        /// <summary>
        /// A组寄存器初始值
        /// </summary>
        public override String RamAStr
        {
            get
            {
                return "018080304183048501808020420708850180803a0183048501809031018304850000A232008204060000B433008204040000C634008204040000807F00820404";
            }
        }
        /// <summary>
        /// B组寄存器初始值
        /// </summary>
        public override String RamBStr
        {
            get
            {
                // RamStrc is read on every call and is a public mutable field, so assigning it on
                // this instance changes what RamBStr reports afterwards.
                return RamStrc;
            }
        }

        #endregion
    }
}
