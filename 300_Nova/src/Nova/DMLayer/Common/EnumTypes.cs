using System;
using System.ComponentModel;
using Nova.DMLayer.Common.ScanBoard.Parameters;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 功能卡类型
    /// </summary>
    [Serializable]
    public enum DeviceTypes
    {
        /// <summary>
        /// 一代板
        /// </summary>
        FirstScaleDevice,
        /// <summary>
        /// 发送卡
        /// </summary>
        Scanner,
        /// <summary>
        /// 功能卡
        /// </summary>
        FunctionCard,
        /// <summary>
        /// 异步卡
        /// </summary>
        Distributor,
        /// <summary>
        /// 3D卡
        /// </summary>
        Sender3D
    }
    /// <summary>
    /// 调节模式
    /// </summary>
    public enum KillMode
    {
        /// <summary>
        /// 正常模式
        /// </summary>
        [Description("正常模式")]
        NormalMode = 0,
        /// <summary>
        /// 黑屏模式
        /// </summary>
        [Description("黑屏模式")]
        Kill = 255
    }
    /// <summary>
    /// 缺陷点类型
    /// </summary>
    [Serializable]
    public enum HWDetectPointType
    {
        /// <summary>
        /// 断路,表示灯不亮的点，并且正看无亮点
        /// </summary>
        OpenCircuit = 0,
        /// <summary>
        /// 短路,表示灯常亮的点，并且正看无亮点（此时回显只包括了短路的回显，并不包括回显常暗的点）
        /// </summary>
        ShortCircuit = 1,
        /// <summary>
        /// 回显断路,正看无影响的常暗灯点
        /// </summary>
        ShortAndOpenCircuit = 2,
        /// <summary>
        /// 回显短路,正看无影响的常亮灯点（此时回显不包括短路的的回显，只包括了常暗的点）
        /// </summary>
        OpenAndShortCircuit = 3

    }
    /// <summary>
    /// 解码类型
    /// </summary>
    [Serializable]
    public enum ModuleDecodeType
    {
        /// <summary>
        /// 静态 - 不要解码
        /// </summary>
        StaticNoCode = 0x00,
        /// <summary>
        /// 138解码
        /// </summary>
        [ModuleDecodeTypeSupport]
        Decode138 = 0x01,
        /// <summary>
        /// 直通
        /// </summary>
        DicrectCode = 0x02,
        /// <summary>
        /// 595-74HC
        /// </summary>
        Decode595 = 0x03,
        /// <summary>
        /// LXY695x
        /// </summary>
        LXY695x = 0x04,
        /// <summary>
        /// 5953解码
        /// </summary>
        Decode5953 = 0x05,
        /// <summary>
        /// 5958解码
        /// </summary>
        [ModuleDecodeTypeSupport]
        Decode5958 = 0x06,
        /// <summary>
        /// 5266解码
        /// </summary>
        SM5266 = 0x07,
        /// <summary>
        /// ICN2012扫描时解码
        /// </summary>
        ICN2012WEA = 0x08,

        /// <summary>
        /// Several decode codes carry no comment; the number is the code used for the hardware, so
        /// keep it when renaming.
        /// </summary>
        LS9739_anode = 0x09,

        LS9739_cathode = 0x0A,
        /// <summary>
        /// 解码方式为ICN2018/ICN2019
        /// （此解码方式下，会有多种代码类型。目前二代板根据解码方式模式，映射为ICN2018和ICN3018代码类型）
        /// </summary>
        DecodeICN2018_ICN2019 = 0x0B,

        LS9736_anode = 0x0C,

        Decode5972 = 0x0D,

        LS9737_anode = 0x0F,

        LS9735_anode = 0x10,

        LS2018_anode = 0x11,

        LS9737_cathode = 0x12,

        SM5366 = 0x13,

        MY7183 = 0x14,

        LS9736_cathode = 0x15,

        TC7261 = 0x16,

        D7266 = 0x17,

        /// <summary>
        /// 3018解码 - 用在叠加层
        /// </summary>
        CNS3018 = 0x18,

        /// <summary>
        /// 9737共阳共阴解码
        /// </summary>
        LS9737_Common = 0x19,

        MBI5981 = 0x1A,

        HX6158H = 0x1B,

        MBI5986 = 0x1C,

        DP32019 = 0x1D,

        DP32020 = 0x1E,

        MBI5988 = 0x1F,

        FM7239A = 0x20,

        SM5368 = 0x21,

        FM7519 = 0x22,

        /// <summary>
        /// 主要用于常暗灯板注册高度码模式,使用DP32020/DP32061/FM6216解码方式
        /// </summary>
        CFD2138S = 0x23,

        RT5918 = 0x24,

        CX5710 = 0x25,

        LS9737_1 = 0x26,

        RT5916 = 0x27,

        TA5013 = 0x28,

        RT5958 = 0x29,

        RT5960 = 0x2A,

        RT5988 = 0x2B,

        RT5990 = 0x2C,

        RT5992 = 0x2D,
        /// <summary>
        /// ((扫描板)９７３５共阳共阴)
        /// </summary>
        LS9735_Common = 0x2E,

        VB5628 = 0x2F,

        VB5658 = 0x30,

        LS9708 = 0x31,

        LS9716 = 0x32,

        /// <summary>
        /// 0x33 and 0x35 are not used, and 0x0E is skipped earlier on, so the codes here are not
        /// contiguous.
        /// </summary>
        RT59X2 = 0x34,

        LS9716_Common = 0x36,

        LS9708_Common = 0x37,

        /// <summary>
        /// This is a separate code from DecodeICN2018_ICN2019 (0x0B); GetDecodeTypeNameByTypePro
        /// has no name table for it and returns an empty string.
        /// </summary>
        DecodeICN3018_3019 = 0x38,

        // 以下为扩展定义
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF
    }
    /// <summary>
    /// 逐点数据方向类型
    /// </summary>
    [Serializable]
    public enum ModuleDataDirectionType
    {
        /// <summary>
        /// 横向：一行一个模组的数据
        /// </summary>
        Horizontal = 0x00,
        /// <summary>
        /// 纵向 - 一列一个模组的数据
        /// </summary>
        Vertical = 0x01,
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF
    }
    /// <summary>
    /// 替代值设置
    /// </summary>
    public enum ModulePumpType
    {
        /// <summary>
        /// 替代行
        /// </summary>
        PumpRow,
        /// <summary>
        /// 替代列
        /// </summary>
        PumpColumn
    }
    /// <summary>
    /// Scan order choices; None is first, so it is the default value.
    /// </summary>
    public enum ModuleScanSequenceType
    {
        None,
        Asc,
        Desc
    }
    /// <summary>
    /// 模块-扫描方式
    /// </summary>
    [Serializable]
    public enum ModuleScanType
    {
        /// <summary>
        /// 不分行
        /// </summary>
        Scan_static = 1,

        /// <summary>
        /// Each member's value is its scan count, so a value can be cast straight to a number of
        /// scan lines, from 1 for static up to 128.
        /// </summary>
        Scan_2 = 2, Scan_3 = 3, Scan_4 = 4, Scan_5 = 5, Scan_6 = 6, Scan_7 = 7, Scan_8 = 8, Scan_9 = 9,
        Scan_10 = 10, Scan_11 = 11, Scan_12 = 12, Scan_13 = 13, Scan_14 = 14, Scan_15 = 15, Scan_16 = 16, Scan_17 = 17, Scan_18 = 18, Scan_19 = 19,
        Scan_20 = 20, Scan_21 = 21, Scan_22 = 22, Scan_23 = 23, Scan_24 = 24, Scan_25 = 25, Scan_26 = 26, Scan_27 = 27, Scan_28 = 28, Scan_29 = 29,
        Scan_30 = 30, Scan_31 = 31, Scan_32 = 32, Scan_33 = 33, Scan_34 = 34, Scan_35 = 35, Scan_36 = 36, Scan_37 = 37, Scan_38 = 38, Scan_39 = 39,
        Scan_40 = 40, Scan_41 = 41, Scan_42 = 42, Scan_43 = 43, Scan_44 = 44, Scan_45 = 45, Scan_46 = 46, Scan_47 = 47, Scan_48 = 48, Scan_49 = 49,
        Scan_50 = 50, Scan_51 = 51, Scan_52 = 52, Scan_53 = 53, Scan_54 = 54, Scan_55 = 55, Scan_56 = 56, Scan_57 = 57, Scan_58 = 58, Scan_59 = 59,
        Scan_60 = 60, Scan_61 = 61, Scan_62 = 62, Scan_63 = 63, Scan_64 = 64, Scan_65 = 65, Scan_66 = 66, Scan_67 = 67, Scan_68 = 68, Scan_69 = 69,
        Scan_70 = 70, Scan_71 = 71, Scan_72 = 72, Scan_73 = 73, Scan_74 = 74, Scan_75 = 75, Scan_76 = 76, Scan_77 = 77, Scan_78 = 78, Scan_79 = 79,
        Scan_80 = 80, Scan_81 = 81, Scan_82 = 82, Scan_83 = 83, Scan_84 = 84, Scan_85 = 85, Scan_86 = 86, Scan_87 = 87, Scan_88 = 88, Scan_89 = 89,
        Scan_90 = 90, Scan_91 = 91, Scan_92 = 92, Scan_93 = 93, Scan_94 = 94, Scan_95 = 95, Scan_96 = 96, Scan_97 = 97, Scan_98 = 98, Scan_99 = 99,
        Scan_100 = 100, Scan_101 = 101, Scan_102 = 102, Scan_103 = 103, Scan_104 = 104, Scan_105 = 105, Scan_106 = 106, Scan_107 = 107, Scan_108 = 108, Scan_109 = 109,
        Scan_110 = 110, Scan_111 = 111, Scan_112 = 112, Scan_113 = 113, Scan_114 = 114, Scan_115 = 115, Scan_116 = 116, Scan_117 = 117, Scan_118 = 118, Scan_119 = 119,
        Scan_120 = 120, Scan_121 = 121, Scan_122 = 122, Scan_123 = 123, Scan_124 = 124, Scan_125 = 125, Scan_126 = 126, Scan_127 = 127, Scan_128 = 128,

        // 以下为扩展定义
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF
    }
    /// <summary>
    /// The numeric values are not consecutive: serial drive is 0x05, not 1, so cast to and from
    /// these exact codes.
    /// </summary>
    [Serializable]
    public enum ModuleScreenDriverType
    {
        [Description("并行驱动")]
        Concurrent = 0x00,
        [Description("串行驱动")]
        Serial = 0x05,
    }

    /// <summary>
    /// HighEnable and LowEnable take the implicit values 0 and 1; inserting a member ahead of them
    /// would change the codes.
    /// </summary>
    [Serializable]
    public enum ModuleOEPolarityType
    {
        /// <summary>
        /// 高有效
        /// </summary>
        [Description("高有效")]
        HighEnable,
        /// <summary>
        /// 低有效
        /// </summary>
        [Description("低有效")]
        LowEnable,
        /// <summary>
        /// 未知
        /// </summary>
        [Description("未知")]
        Unknown = 0xFF
    }
    /// <summary>
    /// Draft is 0, so a default or unset value reads as Draft.
    /// </summary>
    public enum ModuleStatusType
    {
        Draft = 0,
        Completed = 1,
    }
    /// <summary>
    /// 模组类型
    /// </summary>
    [Serializable]
    public enum ModuleType
    {
        /// <summary>
        /// 常规
        /// </summary>
        Regular = 0x00,

        /// <summary>
        /// 异常
        /// </summary>
        IrRegular = 0x01,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF
    }
    /// <summary>
    /// 特殊芯片代码
    /// </summary>
    [Serializable]
    public enum OldModuleChipType
    {
        Chip_CommonBase = 0,
        Chip_MBI5028 = 1,
        Chip_MBI5030 = 2,
        Chip_MBI5036 = 3,
        Chip_MBI5040 = 4,
        Chip_MBI5042 = 5,
        Chip_MBI5050 = 6,
        Chip_MBI5167 = 7,
        Chip_DM13H = 8,
        Chip_P2518 = 9,
        Chip_SUM2017 = 10,
        Chip_P2510 = 11,
        Chip_RFT3630 = 12,
        Chip_MBI5034 = 13,
        Chip_SUM2018 = 14,
        Chip_SUM2030 = 15,
        Chip_MBI5037 = 16,
        Chip_MBI5039 = 17,
        Chip_MY9268 = 18,
        Chip_SCL8060 = 19,
        Chip_MBI5224 = 20,
        Chip_MBI5051 = 21,
        Chip_MBI5052 = 22,
        Chip_MBI5053 = 23,
        Chip_MY9266 = 24,
        Chip_MY9269 = 25,
        Chip_MBI5042B = 26,
        Chip_MBI5045 = 27,
        Chip_SUM2032 = 28,
        Chip_MBI5152 = 29,
        Chip_MY9221 = 30,
        Chip_MBI5124 = 31,
        Chip_MBI5151 = 32,
        Chip_MBI5153 = 33,
        Chip_MY9163 = 34,
        Chip_MBI6030 = 35,
        Chip_RT5924 = 36,
        Chip_MY9262 = 37,
        Chip_SM16136 = 38,
        Chip_MY9868 = 39,
        Chip_SUM2028 = 40,
        Chip_TLC5958 = 41,
        Chip_MBI5266 = 42,
        Chip_SM16158 = 43,
        Chip_TLC5929 = 44,
        Chip_MBI5166 = 45,
        Chip_MBI5155 = 46,
        Chip_MBI5122 = 47,
        Chip_MBI6023 = 48,
        Chip_MBI5124A = 49,
        Chip_MY9366 = 50,
        Chip_MBI5252 = 51,
        Chip_MBI5043 = 52,
        Chip_MBIA043 = 53,
        Chip_MY9862 = 54,
        Chip_MBI5041B = 55,
        Chip_MBI5041Q = 56,
        Chip_MBI5038 = 57,
        Chip_ICN2038 = 58,
        Chip_ICN2027 = 59,
        Chip_SM16027 = 60,
        Chip_SM16159 = 61,
        Chip_TLS3001 = 62,
        Chip_TLC59581 = 63,
        Chip_MBI5353 = 64,
        Chip_GW6205 = 65,
        Chip_GW6202B = 66,
        Chip_SUM2017T = 67,
        Chip_SUM2033 = 68,
        Chip_MY9231 = 69,
        Chip_SUM2130 = 70,
        Chip_SUM2131 = 71,
        Chip_MY9868A = 72,
        Chip_MY9862A = 73,
        Chip_ICN2038A = 74,
        Chip_MY9263 = 75,
        Chip_UCS9812 = 76,
        Chip_MBI5051B = 77,
        Chip_MBI6020 = 78,
        Chip_MBI5253 = 79,
        Chip_MBI6120 = 80,
        Chip_ICN2053 = 81,
        Chip_MY9373 = 82,
        Chip_SM16017S = 83,
        Chip_SC6618 = 84,
        Chip_SM16207S = 85,
        Chip_SUM2117 = 86,
        Chip_TLC5948A = 87,
        Chip_ICN2038S = 88,
        Chip_MY9348 = 89,
        Chip_SUM2035 = 90,
        Chip_SUM2135 = 91,
        Chip_SUM20167 = 92,
        Chip_TM1916 = 93,
        Chip_SUM2030T = 94,
        Chip_GW6808 = 95,
        Chip_GW98XX = 96,
        Chip_SC6660 = 97,
        Chip_LS9960 = 98,
        Chip_SM16237 = 99,
        Chip_ICN2038S_Common = 100,
        Chip_LS9918 = 101,
        Chip_UCS5603 = 102,
        Chip_MBI5125 = 103,
        Chip_MBI5125A = 104,
        Chip_ICND2100 = 105,
        Chip_ICND2110 = 106,
        Chip_ICND2055 = 107,
        Chip_ICN2045 = 108,
        Chip_ICN2013 = 109,
        Chip_ICN2050 = 110,
        Chip_ICN205X = 111,
        Chip_SM16227 = 112,
        Chip_LS9929 = 113,
        Chip_MBI5354 = 114,
        Chip_SM16188B = 115,
        Chip_FM6182 = 116,
        Chip_MBI5359 = 117,
        Chip_ICN2065 = 118,
        Chip_MBI5253B = 119,
        Chip_MY9866 = 120,
        Chip_SCL8080 = 121,
        Chip_SM16259 = 122,
        Chip_NVS6867 = 123,
        Chip_SUM6082 = 124,
        Chip_UCS8902 = 125,
        Chip_SM16237P = 126,
        Chip_SM16227P = 127,
        Chip_MY9748 = 128,
        Chip_FM6142 = 129,
        Chip_FM6153 = 130,
        Chip_ICND2200 = 131,
        Chip_SUM2017TD = 132,
        Chip_ISA2020 = 133,
        Chip_IT1505 = 134,
        Chip_SM16237DS = 135,
        Chip_FM6126 = 136,
        Chip_LS9930 = 137,
        Chip_LD1512 = 138,
        Chip_MBI5124New = 139,
        Chip_UCS1912 = 140,
        Chip_LS9961 = 141,
        Chip_TLC6946 = 142,
        Chip_ICND2112 = 143,
        Chip_ICND2046 = 144,
        Chip_ICN2038S_通用 = 145,
        Chip_UCS512C = 146,
        Chip_SM16359 = 147,
        Chip_MBI5759 = 148,
        Chip_MY9866_Common = 149,
        Chip_LS9919 = 150,
        Chip_MBI5850 = 151,
        Chip_CNS7153 = 152,
        Chip_ICND2163 = 153,
        Chip_LS9917 = 154,
        Chip_MBI5325 = 155,
        Chip_MBI5325D_DPWM = 156,
        Chip_SM16218 = 157,
        
        /// <summary>
        /// Value 158 is not assigned to any member, so a cast from 158 gives an unnamed value.
        /// </summary>
        Chip_ICND2150 = 159,
        Chip_SCIC2023 = 160,
        Chip_MY9553 = 161,
        Chip_MY9553_Common = 162,
        Chip_SM16169S = 163,
        Chip_LS9920 = 164,
        Chip_LS9926 = 165,
        Chip_LS9935 = 166,
        Chip_ICND2076 = 167,        //ICND2076显示驱动芯片
        Chip_HX8055 = 168,
        Chip_ICND2047 = 169,
        Chip_SUM2036 = 170,         //SUM2036
        Chip_FM6648 = 171,         //FM6648
        Chip_FM6127 = 172,         //FM6127
        Chip_CNS7253 = 173,        //CNS7253
        Chip_XM11920G = 174,        //XM11920G
        Chip_MBI5251 = 175,        //MBI5251
        Chip_SCL8081 = 176,        //SCL8081
        Chip_MBI5754 = 177,        //MBI5754
        Chip_VOD5153 = 178,        //VOD5153
        Chip_MBI5254 = 179,        //MBI5254
        Chip_CS2017 = 180,      //CS2017
        Chip_CS2017S = 181,      //CS2017S
        Chip_FM6353 = 182,
        Chip_FM6356 = 183,
        Chip_YY6018 = 184,
        Chip_DP5525 = 185,
        /// <summary>
        /// Values here are not in order and some go above 255, e.g. 268 and 324. That means they do
        /// not fit in one byte and can exceed Unknown (0xFF); look values up by name, not by
        /// position.
        /// </summary>
        Chip_MBI5864 = 268,
        Chip_CS2033 = 187,
        Chip_MBI5264 = 188,        
        Chip_FM6864 = 324,
        Chip_HS3257 = 189,
        Chip_LS9935B = 190,
        Chip_LS9928 = 191,
        Chip_TLC6983 = 192,
        Chip_XM11201G = 193,
        Chip_XM11202G = 194,        
        Chip_AXS6018 = 195,  //AXS6018 
        Chip_CS2066 = 196,  //CS2066
        Chip_SM16369 = 197, //SM16369
        Chip_HX8864 = 198, //HX8864
        Chip_FM6565 = 199, //FM6565
        Chip_FM6555 = 200, //FM6555
        Chip_MBI6033 = 201, //MBI6033
        Chip_SCL8061 = 202, //SCL8061
        Chip_RT5965 = 203, //RT5965
        Chip_MY9758 = 204, //MY9758
        /// <summary>
        /// 355 sits among entries near 200, so ordering by value does not follow the order of
        /// declaration.
        /// </summary>
        Chip_MY9758A = 355, //MY9758A   
        Chip_ICND2210 = 205, //ICND2210
        Chip_FM6047 = 206, //FM6047
        Chip_DM413 = 207, //DM413
        Chip_FM6363 = 208, //FM6363
        Chip_ICND2159 = 209, //ICND2159
        Chip_RM1A00 = 210,  //RM1A00
        Chip_RT7920 = 211,  //RT7920
        Chip_SM16017DS = 212,  //SM16017DS
        Chip_LS9903 = 213,  //LS9903
        Chip_D8023 = 214,  //D8023
        /// <summary>
        /// 216 and 215 are declared swapped; the numbers, not the line order, are the codes.
        /// </summary>
        Chip_FM6518 = 216,  //FM6518
        Chip_MBI5268 = 215,  //MBI5268
        Chip_TL3102UD = 217,  //TL3102UD
        Chip_HBS1910 = 218,  //HBS1910
        Chip_DP3264 = 219,  //DP3264
        Chip_DP3246 = 220,  //DP3246
        Chip_SM16389 = 221,  //SM16389
        Chip_D2618 = 222,  //D2618
        Chip_MBI5252B = 223,  //MBI5252B
        Chip_RZ = 224, //RZ
        Chip_HX5011 = 225,

        Chip_ICND2126 = 226,     //ICND2126
        Chip_MBI5253NewB = 227,  //MBI5253New-B
        Chip_CFD455A = 228,  //CFD455A
        Chip_DP3230 = 229,  //DP3230
        Chip_LS9936 = 230,  //LS9936
        Chip_CFD435A = 231,  //CFD435A
        Chip_SM16380 = 232,  //SM16380
        Chip_MBI5034B = 233,  //MBI5034B
        Chip_TL3103UD = 234,  //TL3103UD
        Chip_HB200B = 235,  //HB200B
        Chip_CFD555A = 236,  //CFD555A
        Chip_RT5938SS = 237,  //RT5938SS
        Chip_LS9931 = 238,  //LS9931
        Chip_NT27002S = 239,  //NT27002S
        Chip_SM16388 = 240,  //SM16388
        Chip_DP3265 = 241,  //DP3265
        Chip_MBI5269 = 242,  //MBI5269
        Chip_CFD335A = 243,  //CFD335A
        Chip_RT5938SS_Common = 244,  //RT5938SS 公共驱动

        Chip_TBS5367 = 245,  //TBS5367
        Chip_MTS01 = 246,    //MTS01

        Chip_XM10480G = 247,   //XM10480G

        Chip_DP3263 = 248,     //DP3263
        Chip_FM6565CE = 249,    //FM6565CE
        Chip_MBI5850B = 250,    //MBI5850B
        Chip_MBI5754B = 251,    //MBI5754B
        Chip_SM16389SF = 256,    //SM16389SF
        Chip_ICND2150S = 259,    //ICND2150S
        Chip_ICND2263 = 262,    //ICND2263
        Chip_ICND2165 = 274,    //ICND2165 
        Chip_ICND2055S = 275,    //ICND2055S
        Chip_ICND1063 = 283,     //ICND1063
        Chip_ICND2169 = 288,     //ICND2169
        Chip_ICND2260 = 291,     //ICND2260 直接使用IC寄存器作业的芯片
        Chip_ICND1065 = 294,    //ICND1065
        Chip_ICND3065 = 295,    //ICND3065
        Chip_XM10486G = 300,    //XM10486G
        Chip_ICND1069 = 302,    //ICND1069
        Chip_TBS5267A = 304,    //TBS5267A
        Chip_NT27052 = 310,     //NT27052
        Chip_CFD555B = 322,     //CFD555B
        Chip_SM16380SH = 326,     //SM16380SH
        Chip_ICND1065S = 331,     //ICND1065S
        Chip_CFD977B = 332,       //CFD977B
        Chip_CFD535A = 335,       //CFD535A
        Chip_SD2022 = 338,       //SD2022
        Chip_DP3254 = 339,       //DP3254
        Chip_ICND2153S = 354,       //ICND2153S
        Chip_CFD955B = 342,         //CFD955B
        /// <summary>
        /// Values are placed in no sorted order and leave gaps, so before adding a member check
        /// that its code is not already used.
        /// </summary>
        Chip_ICND1068 = 368,        //一代板未开放
        Chip_SCL8081B = 369,        //一代板未开放
        Chip_CFD455C = 281,         //CFD455C
        Chip_TBS5266B = 365,        //TBS5266B
        Chip_TBS5266A = 381,        //TBS5266A
        Chip_CFD325A = 278,        //CFD325A
        Chip_FM6373 = 350,        //FM6373
        Chip_MBS7264 = 382,        //MBS7264

        Chip_ICND2270 = 384,     //ICND2270
        /// <summary>
        /// DP3364S
        /// </summary>
        Chip_DP3364S = 375,
        /// <summary>
        /// DP3365S
        /// </summary>
        Chip_DP3365S = 376,
        /// <summary>
        /// DP3369S
        /// </summary>
        Chip_DP3369S = 377,
        /// <summary>
        /// DP3368
        /// </summary>
        Chip_DP3368 = 319,
        // 以下为扩展定义
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0xFF
    }
    /// <summary>
    /// 刷新率自调整类型
    /// </summary>
    public enum AutoAdjustRefreshRateType
    {
        /// <summary>
        /// The low four bits pick the base rate, 0 to 12 in the order 50, 60, 75, 120, 48, 30, 85,
        /// 100, 24, 72, 25, 240, 144. The high bits pick the offset group, each 16 apart: 0 none,
        /// 16 N05, 32 N10, 48 P05, 64 P10, 80 P15, 96 P20, 112 P25. For example, R_60_P10 = 64 + 1
        /// = 65.
        /// </summary>
        R_50 = 0,
        R_60 = 1,
        R_75 = 2,
        R_120 = 3,
        R_48 = 4,
        R_30 = 5,
        R_85 = 6,
        R_100 = 7,
        R_24 = 8,
        R_72 = 9,
        R_25 = 10,
        R_240 = 11,
        R_144 = 12,
        /// <summary>
        /// Values 13 to 15 in each group of 16 are unused, so the groups stay aligned at steps of
        /// 16.
        /// </summary>
        R_50_N05 = 16,
        R_60_N05 = 17,
        R_75_N05 = 18,
        R_120_N05 = 19,
        R_48_N05 = 20,
        R_30_N05 = 21,
        R_85_N05 = 22,
        R_100_N05 = 23,
        R_24_N05 = 24,
        R_72_N05 = 25,
        R_25_N05 = 26,
        R_240_N05 = 27,
        R_144_N05 = 28,
        R_50_N10 = 32,
        R_60_N10 = 33,
        R_75_N10 = 34,
        R_120_N10 = 35,
        R_48_N10 = 36,
        R_30_N10 = 37,
        R_85_N10 = 38,
        R_100_N10 = 39,
        R_24_N10 = 40,
        R_72_N10 = 41,
        R_25_N10 = 42,
        R_240_N10 = 43,
        R_144_N10 = 44,

        R_50_P05 = 48,
        R_60_P05 = 49,
        R_75_P05 = 50,
        R_120_P05 = 51,
        R_48_P05 = 52,
        R_30_P05 = 53,
        R_85_P05 = 54,
        R_100_P05 = 55,
        R_24_P05 = 56,
        R_72_P05 = 57,
        R_25_P05 = 58,
        R_240_P05 = 59,
        R_144_P05 = 60,

        R_50_P10 = 64,
        R_60_P10 = 65,
        R_75_P10 = 66,
        R_120_P10 = 67,
        R_48_P10 = 68,
        R_30_P10 = 69,
        R_85_P10 = 70,
        R_100_P10 = 71,
        R_24_P10 = 72,
        R_72_P10 = 73,
        R_25_P10 = 74,
        R_240_P10 = 75,
        R_144_P10 = 76,

        R_50_P15 = 80,
        R_60_P15 = 81,
        R_75_P15 = 82,
        R_120_P15 = 83,
        R_48_P15 = 84,
        R_30_P15 = 85,
        R_85_P15 = 86,
        R_100_P15 = 87,
        R_24_P15 = 88,
        R_72_P15 = 89,
        R_25_P15 = 90,
        R_240_P15 = 91,
        R_144_P15 = 92,

        R_50_P20 = 96,
        R_60_P20 = 97,
        R_75_P20 = 98,
        R_120_P20 = 99,
        R_48_P20 = 100,
        R_30_P20 = 101,
        R_85_P20 = 102,
        R_100_P20 = 103,
        R_24_P20 = 104,
        R_72_P20 = 105,
        R_25_P20 = 106,
        R_240_P20 = 107,
        R_144_P20 = 108,

        R_50_P25 = 112,
        R_60_P25 = 113,
        R_75_P25 = 114,
        R_120_P25 = 115,
        R_48_P25 = 116,
        R_30_P25 = 117,
        R_85_P25 = 118,
        R_100_P25 = 119,
        R_24_P25 = 120,
        R_72_P25 = 121,
        R_25_P25 = 122,
        R_240_P25 = 123,
        R_144_P25 = 124
    }

    /// <summary>
    /// 智能设置模式
    /// </summary>
    [Serializable]
    public enum SmartSetMode
    {
        /// <summary>
        /// 正常模式
        /// </summary>
        [Description("正常模式")]
        NormalMode = 0,
        /// <summary>
        /// 智能设置
        /// </summary>
        [Description("智能设置模式")]
        SmartMode = 1
    }

    /// <summary>
    /// 刷新模式
    /// </summary>
    public enum FillMode
    {
        /// <summary>
        /// 平铺
        /// </summary>
        Title,
        /// <summary>
        /// 居中
        /// </summary>
        Center,
        /// <summary>
        /// 拉伸
        /// </summary>
        Struk,
        /// <summary>
        /// 缩放
        /// </summary>
        Zoom

    }
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum NCPFileType
    {
        /// <summary>
        /// 许可文件
        /// </summary>
        LicenseConfigFile = 0,
        /// <summary>
        /// 程序文件
        /// </summary>
        ProgramFile = 1,
        /// <summary>
        /// ini 配置文件
        /// </summary>
        IniFile = 2,
        /// <summary>
        /// cfg 配置文件
        /// </summary>
        CfgFile = 3,
        /// <summary>
        /// 清单文件
        /// </summary>
        ManifestFile = 4,
        /// <summary>
        /// 说明文件
        /// </summary>
        ManufactureFile = 5,
        /// <summary>
        /// 说明文件 英文
        /// </summary>
        DescriptionFileEn = 6,
        /// <summary>
        /// 说明文件 中文
        /// </summary>
        DescriptionFileCh = 7
    }
}

namespace Nova.DMLayer.Common.ScanBoard.Parameters
{
    /// <summary>
    /// 扫描板测试模式参数
    /// </summary>
    [Serializable]
    public enum ScanBoardTestModeParameter
    {
        /// <summary>
        /// Plain colour and pattern modes take small consecutive values. LogoTest, ParaFreeze and
        /// OEFreeze are single high bits, 16, 32 and 64, so the enum has no Flags attribute yet
        /// holds values shaped like flags.
        /// </summary>
        Reserved1_Mode = 0,
        Reserved2_Mode = 1,
        Red_Mode = 2,
        Green_Mode = 3,
        Blue_Mode = 4,
        White_Mode = 5,
        HorizonLine_Mode = 6,
        VerticalLine_Mode = 7,
        InclineLine_Mode = 8,
        GrayIncrease_Mode = 9,
        Age_Mode = 10,
        HardwareScreen_Mode = 11,
        LogoTest = 16,
        ParaFreeze = 32,
        OEFreeze = 64
    }
}
