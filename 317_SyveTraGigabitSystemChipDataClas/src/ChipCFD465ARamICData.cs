/*
 * Supplies the CFD465A chip type and two fixed hexadecimal strings, RamAStr and RamBStr, as RAM
 * data; each getter returns the same constant on every call.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    ///CFD465
    public class ChipCFD465ARamICData : ChipSpecialICDataBase
    {
        #region 公共属性

        public override ChipType ChipType
        {
            // A new ChipType object is built on each read.
            get { return new ChipType(ChipFormulationType.ChipCFD465A); }
        }

        public override string RamAStr
        {
            get { return "038080000813205803808000018604240380800007921C501B80800B4B9904850380800007921C501B80800C4B9904850380800007921C501B808005458D04850380800007921C501B808009448B04850380800007921C501B80800A468F0485038800C1008404850000A2C200820404000080EF00820404"; }
        }

        public override string RamBStr
        {
            get { return "0000800001860424080080000207060608008021020707070800A222020706060800C424020706040800804F02070604"; }
        }  
        #endregion
    }
}
