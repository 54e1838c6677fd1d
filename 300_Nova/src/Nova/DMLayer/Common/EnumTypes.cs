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
        OpenAndShortCircuit = 3,
        // The detect directions that the scan-board accessor (211) reads from the low seven bits
        // of the NCP space's DetectPointSupport, with the values it gives them (0 to 3).
        Row = 0,
        Column = 1,
        RowHorizontal = 2,
        ColumnHorizontal = 3,
        // The detections the cabinet-tool chip (386) reports: the LED drive IC's open and short
        // detection is the open-and-short one; break detection, the consumption and the MyLED-drive
        // detections have no code in the tree (0x4100 block).
        OpenAndShortLedDriveIC = OpenAndShortCircuit,
        OpenAndShortBreakDetect = 0x4107,
        OpenAndShortCowHouseConsumption = 0x4108,
        OpenAndShortMyLEDDrive = 0x4109,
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
        Unknown = 0xFF,
        // Names 119 (Nova.DMLayer.Object) uses; no code for them was found, so they are numbered
        // apart from the codes above.
        HC595_4 = 0x100,
        // Decode chips the scan-board accessor (211) names; no code for them was found, so they
        // are numbered apart.
        IND6322 = 0x150,
        NT6801 = 0x151,
        ICN2053 = 0x152,
        IcDecode = 0x101,
        Int32Decode = 0x102,
        ICND2030 = 0x103,
        ICND2035 = 0x104,
        ICND2036 = 0x105,
        UBCND2038 = 0x106,
        // Names 354 (Nova.SILayer.HardwareWrapper) uses: decode chips named by their code.
        DECODE_CHIP13 = SM5366,
        DECODE_CHIP16 = TC7261,
        DECODE_CHIP26 = LS9737_1,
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
        Unknown = 0xFF,
        // Names 119 (Nova.DMLayer.Object) uses: Direction_X and FromLeftToRight are second names of
        // Horizontal; GFormType has no code in the tree, so it is numbered apart.
        Direction_X = Horizontal,
        FromLeftToRight = Horizontal,
        GFormType = 0x100,
        // Directions the scan-board accessor (211) names in its run-line maths; the tree gives no
        // code for them, so they are numbered apart.
        Normal = 0x150,
        PositiveReverse = 0x151,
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
        Unknown = 0xFF,
        // Names 119 (Nova.DMLayer.Object) uses: Positive/NegativeOE/Unknow are second names of the
        // values above; Normal has no code in the tree, so it is numbered apart.
        Positive = HighEnable,
        NegativeOE = LowEnable,
        Unknow = Unknown,
        Normal = 0x100,
        // Second name the scan-board accessor (211) uses for 高有效.
        HighValid = HighEnable,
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
        /// <summary>
        /// Second name of R_60 (211's refresh-rate fallback).
        /// </summary>
        Sixty = R_60,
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
}
