/*
 * Gives the CFD304 chip type and its three register-data strings, RAM A, B and D, each returned as
 * a fixed text of hexadecimal digits. The class holds no state, and each read of ChipType builds a
 * new ChipType.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// CFD304芯片原厂提供的寄存器数据
    /// </summary>
    public class ChipCFD304SpecialICData : ChipSpecialICDataBase
    {
        public override ChipType ChipType
        {
            get { return new Common.ChipType((ushort)ChipTypeEnum.CFD304); }
        }


        public override string RamAStr
        {
            get { return @"0082000A8000204000808020000020400083802A8000204000808040000020400083004A8000204000808060000020400082006980002040208080814000028900820260000020400080800F00000208"; }
        }

        public override string RamBStr
        {
            get { return @"00008000018604240000800000810218400080000207060600008031020707070000A232020706060000C434020706040000806F02070604"; }
        }

        public override string RamDStr
        {
            get { return @"0083800580002040008080200000204000820029000020400080C2200000204000838045800020400080800F00000208"; }
        }
    }
}
