/*
 * Provides the SM16609 special-IC data: the chip type plus three RAM strings, A, B and D. Each
 * string is a fixed literal of hexadecimal digits, returned unchanged on every access; nothing
 * here computes or validates its contents.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 特殊IC数据
    /// </summary>
    public class ChipSM16609SpecialICData : ChipSpecialICDataBase
    {
        public ChipSM16609SpecialICData()
            : base()
        {
        }

        public override ChipType ChipType
        {
            // Ties this data to SM16609, the same type that ChipSM16609Info reports.
            get { return ChipType.SM16609; }
        }

        public override string RamAStr
        {
            get
            {
                string str =
                "01808000018606240180800007121C54018080054288048501808009428804850180800A428804850180800B428804850180800C4288048501880071008404850000A272008204040000809F00820404";

                return str;
            }
        }
        public override string RamBStr
        {
            get
            {
                string str =
                         "0000800001860424000080000207060600008021020707070000A222020706060000C424020706040000805F02070604";
                return str;
            }

        }
        public override string RamDStr
        {
            get
            {
                string str =
                "01808000050D14400180800007111C500180800582881CD10180800582881CD10180800582881CD10180800582881CD10180800582881CD10180800582881CD101808090038A0E34018080A00084021C0000A28100820211018080C0048C123C018080D00084021C0000A2B100820211000080EF00820405";
                return str;
            }
        }
    }
}
