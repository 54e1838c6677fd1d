/*
 * Defines the numeric codes for the LS chip models and the six colour channel orders that the chip
 * data classes use.
 */
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Message.Common;

using Nova.IO.Port;

using SyveTra.GigabitSystem.Common;

using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Each member has an explicit value, so reordering members keeps their codes. The values are
    /// not contiguous: 21 to 23, 27, 28 and 33 are unused, so code must not treat them as a dense
    /// range.
    /// </summary>
    public enum LSChipEnum
    {
        LS6616 = 1,
        LS6618 = 2,

       

        LS9918 = 3,
        LS9929 = 4,
        LS9961 = 5,
        LS9930 = 6,
        LS9919 = 7,
        LS9935 = 8,
        LS9917 = 9,

        //99xx2019=0225添加
        LS9926 = 10,
        LS9920 = 11,
        LS9935B=12,
        //99xx2019=0326添加
        LS9928=13,
        //1027
        //LS9001锁定为双芯级联的双盘，新增里面的底层芯片声明
        LS9901=14,
        LS9903=15,
        //新增三芯片得 09/03 09/04 09/05
        LS9004=16,

        //新增三代产品 201907030
        LS9936=17,

        //新增 2019 11 1 LS98芯片
        LS9812=18,
        LS9806=19,

        //新增 2019-11-20 
        LS9931 = 20,//联合系列芯片


        //2019-01-07
        LS9937 = 24,

        //2020-02 10
        LS9956 = 25, //TaishanV1

        //2020-03-05 
        LS9005 = 26,
        //2020-03-20
        LS9937D = 29,
        //2020-04-08
        LS9932=30,
        LS9952 = 31,
        LS9001H = 32,

        //2020-08-21
        LS9025=34,

        //2021-05-14
        LS9001B=35,
        LS6853=36,
        LS6850=37
    }


    /// <summary>
    /// Covers all six orderings of the three channels, numbered 0 to 5, and RGB is the value an
    /// unset field of this type holds by default.
    /// </summary>
    public enum RGBSEQ
    {
        RGB=0,
        BGR=1,
        RBG=2,
        GRB=3,
        GBR=4,
        BRG=5
    }
}
