/*
 * Supplies the TL3102UD special IC data through base class overrides: the shared chip type value
 * 0x0107 and two fixed hexadecimal register strings for REG1 and REG2.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipTL3102udSpecialICData : ChipSpecialICDataBase
    {
        /// <summary>
        /// 芯片类型.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return new ChipType(0x0107);
            }
        }

        /// <summary>
        /// REG1数据.
        /// </summary>
        public override string RamAStr
        {
            get 
            {
                // The REG1 string is rebuilt on each read by appending a fixed body to a fixed
                // eight-character prefix.
                string a = "03808000";
                a += "020706240380800008131E501B80800542880485038A0031408404850000A232008204040000805F00820404";
                return a;
            }
        }

        /// <summary>
        /// REG2数据.
        /// </summary>
        public override string RamBStr
        {
            get
            {
                string a = "00008000020706240000800007921C5208008031020707070800A222020706060800C424020706040800805F02070604";
                return a;
            }
        }
    }
}
