/*
 * Supplies fixed hex strings as RamAStr, RamBStr and RamDStr for chip type 260. Each getter
 * returns the same literal every time and computes nothing, so changing a value means editing the
 * string itself.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16389SFSpecialICData:ChipSpecialICDataBase
    {
        public override ChipType ChipType 
        { 
            get
            {
                // A new ChipType(260) is created on every read, so callers get the same code but
                // never a shared instance.
                return new ChipType(260);
           }
        }

        public override string RamAStr
        {
            get
            {
                return "01808010018504240180802007921C5019808035C288048501880031008404850000A232008204040000805F00820404";
            }
        }

        public override string RamBStr   //修改Ram数据 (Data定值，地址偏移）
        {
            get
            {
                return "0000800001860424080080000207060608008021020707070800A222020706060800C424020706040800805F02070604";
            }
        } 


        /// <summary>
        /// 优化功能寄存器
        /// </summary>
        public override string RamDStr
        {
            get
            {
                return  "0180800227111C50018202058265C88501808000238A0E400007843001040464008782302084021000078050010404640180823020840210008084708080C3850000A62320810208000080AF00810204";
            }
        }
    }
}
