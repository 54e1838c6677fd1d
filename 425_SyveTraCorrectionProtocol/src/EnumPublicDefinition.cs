using System;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 亚像素点灯组合点
    /// </summary>
    [Serializable]
    public enum SubpixelLightPointMode
    {
        /// <summary>
        /// 未知
        /// </summary>
        unknow = 0,
        /// <summary>
        /// 模式一：LocAB关、LocCD开
        /// </summary>
        Light_Three_Mode1 = 1,
        /// <summary>
        /// 模式二：LocAB开、LocCD关
        /// </summary>
        Light_Three_Mode2 = 2,
        /// <summary>
        /// 模式一：LocAB开、LocCD开
        /// </summary>
        Light_Six_Mode1 = 3,
        /// <summary>
        /// 模式二：LocAB开、LocDE开
        /// </summary>
        Light_Six_Mode2 = 4,
        /// <summary>
        /// 全开
        /// </summary>
        Light_Four_Mode = 5,
        /// <summary>
        /// 全开
        /// </summary>
        Light_Six_Mode3 = 6,
        /// <summary>
        /// 模式4
        /// </summary>
        Light_Six_Mode4 = 7,
        // Virtual pixel modes of VirtualModeParams (350): each takes the virtual map code that selects it.
        VIRTUAL_3BYTE_4_BIT_SHIFT = 129,
        VIRTUAL_3BYTE_3_BIT_LEFT_SHIFT = 130,
        VIRTUAL_3BYTE_3_BIT_RIGHT_SHIFT = 131,
        DOT_4 = 132,
        VIRTUAL_3BYTE_4BIT_RIGHT_SHIFT = 133,
        VIRTUAL_8BYTE_3_BIT_RIGHT_SHIFT = 134,
        LINE_4 = 135,
        VIRTUAL_6BYTE_4BIT_RIGHT_SHIFT = 136,
        VIRTUAL_3BYTE_4BIT_LEFT_SHIFT = 137,
        VIRTUAL_6BYTE_4BIT_LEFT_SHIFT = 138,
        VIRTUAL_8BYTE_3_BIT_LEFT_SHIFT = 139,
        VIRTUAL_6BYTE_3_BIT_LEFT_SHIFT = 140,
        VIRTUAL_6BYTE_3_BIT_RIGHT_SHIFT = 141,
        // Light point orders the virtual-mode reading (125) selects its address by (four, three, six or eight
        // points); no code was found for them, so they are numbered apart from the values above.
        FOUR = 0x40,
        THREE = 0x41,
        RGB = 0x42,
        RBG = 0x43,
        RGBRGB = 0x44,
        SIX = 0x45,
        BGR = 0x46,
        BGW = 0x47,
        BRG = 0x48,
        BGRW = 0x49,
        BGR_WBGR = 0x4A,
        RRBRBB = 0x4B,
        RRBRBB_RRGRGB = 0x4C,
        // Names the soft-space writer of 025 sorts by the virtual light-mode address (four, three, six or eight points); no code was found for them, so they are numbered apart (0x2000 up)
        TWO_POINT_ONE_LIGHT = 0x2000,
        THREE_POINT_ONE_LIGHT = 0x2001,
        THREE_POINT_TWO_LIGHT = 0x2002,
        BOARD_CONVERT_TWO_POINT_TWO_LIGHT = 0x2003,
        BOARD_CONVERT_TWO_POINT_ONE_LIGHT = 0x2004,
        SIX_POINT_TWO_LIGHT = 0x2005,
        SIX_POINT_THREE_LIGHT = 0x2006,
        BOARD_CONVERT_SIX_POINT_TWO_LIGHT = 0x2007,
        BOARD_CONVERT_SIX_POINT_THREE_LIGHT = 0x2008,
        EIGHT_POINT_TWO_LIGHT = 0x2009,
        EIGHT_POINT_THREE_LIGHT = 0x200A,
        BOARD_CONVERT_EIGHT_POINT_TWO_LIGHT = 0x200B,
        BOARD_CONVERT_EIGHT_POINT_THREE_LIGHT = 0x200C,
        // Name 276's multi-screen page gives mode 0 when it compares sub-pixel modes: with no
        // defined mode a screen cycles per module (0).
        PerModule = unknow,
    }

    /// <summary>
    /// 亚像素点灯布置模式，每个枚举值表示一种布置模式
    /// </summary>
    [Serializable]
    public enum SubpixelLightPointLayout
    {
        /// <summary>
        /// 未知
        /// </summary>
        unknow = 0,
        RGB = 1,
        RBG = 2,
        GRB = 3,
        GBR = 4,
        BRG = 5,
        BGR = 6,

        /// <summary>
        /// From 7 on, layouts name four sub-pixels with green twice.
        /// </summary>
        RGGB = 7,
        BGGR = 8,
        GRBG = 9,
        GBRG = 10,
        // Layouts of VirtualModeParams (350) that the list above lacks; no code for them was found, so they are
        // numbered apart from it.
        RGB_VIR_80 = 0x80,
        RGB_VIR_BMW = 0x81,
        RGB_VIR_BMW_R = 0x82,
        RGB_VIR_BMW_B = 0x83,
        RGB_VIR_BWM_B = 0x84,
        RGB_VIR_BWM_R = 0x85,
        // Four-point layouts the three-point screen printing of the correction UI (275) tells apart; no code for them
        // in the tree, so they are numbered apart (0x4300 block).
        layoutGRBR = 0x431B,
        layoutGBRB = 0x431C,
        layoutRGBR = 0x431D,
        layoutRBGB = 0x431E,
        layoutBGRG = 0x431F,
    }

    /// <summary>
    /// 选择的亚像素点，用于亚点修正，值为Flag(只有在一位时有效)
    /// </summary>
    public enum SubPixLightLoc
    {
        /// <summary>
        /// 0xFFFFFF has all low 24 bits set, so it includes En_Loc1 and En_Loc2; no member uses bit
        /// value 1.
        /// </summary>
        En_AllLight = 16777215,
        En_Loc1 = 2,
        En_Loc2 = 4,
        // No particular light location (the correction UI, 275); no code in the tree (numbered apart).
        None = 0x4320,
    }

    /// <summary>
    /// 点亮个数
    /// </summary>
    public enum SubPixLightNum
    {
        /// <summary>
        /// Values are ordinals, not counts: enFour is 2, enSix is 3.
        /// </summary>
        enThree = 1,
        enFour = 2,
        enSix = 3
    }

    /// <summary>
    /// 表示奇数偶数，如：采集过程中，表示起始的是奇数行或偶数行，由于存在N>1，所以有两种奇偶组合
    /// </summary>
    public enum OddAndEven
    {
        /// <summary>
        /// Each value equals the number modulo 2, so row 3 maps to Odd.
        /// </summary>
        Even = 0,
        Odd = 1,
    }
}
