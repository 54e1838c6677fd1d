/*
 * Supplies the fixed MBI5759B chip data: the ChipType this set answers to and four hex-digit
 * strings exposed through the RamAStr to RamDStr overrides of ChipSpecialICDataBase. Each getter
 * returns the same literal on every call. Nothing here parses or checks the strings, so any reader
 * receives them exactly as written.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI5759B芯片的特殊数据数组
    /// MBI5759B chip's special data array
    /// </summary>
    public class ChipMBI5759BBSpecialICData : ChipSpecialICDataBase 
    {        
        /// <summary>
        /// Always MBI5759B, the same chip type that ChipMBI5759BScannerConfigData reports.
        /// </summary>
        public override ChipType ChipType
        {
            get
            {
                return ChipType.MBI5759B;
            }
        }

        /// <summary>
        /// Each string is a run of hex digits with no separators. RamBStr, RamCStr and RamDStr mix
        /// upper- and lower-case letters, so whatever reads them has to accept both cases.
        /// </summary>
        public override string RamAStr
        {
            get
            {
                return "0180801e00c1838701808020079f1e7c03808030018606240380804007111c501b8080554288048503880051008404850000a252008204040000807f00820404";
            }
        }

        public override string RamBStr
        {
           
            get
            {
                return "000080100081020700008020079f1e7c0000800001860424080080000207060688008041020707070800A242020706060800c444020706040800807f02070604";
            }
        }

        public override string RamCStr
        {
           
            get
            {
                return "00000010010514432180002007952058218000300715205801800045028804852180005008152058218000610082024300800072008804850180007F00820424000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001001051443218000200795205821800030071520580180004502880485218000500896225C218000610082024300800072008804850180007f00820424";

            }
        }

        public override string RamDStr
        {
          
            get
            {
                return "0180800007921E580180800027111C5001808005828804850000a23300820408018080000813205C000080000104025401808000008402140000a243008204080000808f20820408";
            }
        }
    }
}
