using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 系统控制器类型.
    /// </summary>
    [Serializable]
    public enum NSCardType : ushort
    {
        /// <summary>
        /// The enum is ushort-backed and serializable, so renaming or renumbering a member changes
        /// how saved data reads back. Sender sets only the low byte, unlike most members.
        /// </summary>
        Sender = 0x01,
        // The LAN-mode form's (093) default card type before the devices are read; no code for it was found, so it is numbered apart (0x3093).
        TalreRex = 0x3093,

        /// <summary>
        /// Several base types share the low byte 0x01 and differ in the high byte: Controller
        /// 0x0101, HDMICard 0x1101, TVCard 0x2101, Scanner 0x4101, FunctionCard 0x8101.
        /// </summary>
        Controller = 0x0101,

        HDMICard = 0x1101,

        Scanner = 0x4101,

        TVCard = 0x2101,

        FunctionCard = 0x8101,

        /// <summary>
        /// 虚拟卡类型.
        /// </summary>
        VirtualSender = 0x3101,

        /// <summary>
        /// 直插在串口上的多功能卡：多功能卡管理按0x3101判断直连卡，与虚拟卡同值.
        /// </summary>
        GTFCCTRLCARD1 = VirtualSender,

        /// <summary>
        /// From here members are grouped by high byte (0x61, 0x62, 0x71, 0x96 and others) but not
        /// declared in numeric order. Search the whole enum before choosing a new value. C# accepts
        /// duplicate values silently, and converting such a value to text gives only one of its
        /// names.
        /// </summary>
        NovaProHD = 0x6101,

        NovaProHD_II = 0x6121,

        VP200 = 0x6102,

        V800 = 0x6103,

        /// <summary>
        /// V900C的控制系统类型.
        /// </summary>
        V900 = 0x6104,
        
        VX2 = 0x6105,

        VX4 = 0x6106,

        VX4S = 0x6107,

        V700 = 0x6108,

        Nova3DHD = 0x6110,

        /// <summary>
        /// 老化卡多联接口 p2版本.
        /// </summary>
        HDMICard6P = 0x9101,

        /// <summary>
        /// 老化卡.
        /// </summary>
        E500 = 0x1102,

        /// <summary>
        /// 小系统 VX5.
        /// </summary>
        VX5 = 0x6109,

         /// <summary>
         /// 支持4K，PG8线.
         /// </summary>
        MCTRL4K = 0x1103,

        /// <summary>
        /// SUPPORT 4K，支持6Gbps.
        /// </summary>
        K4 = 0x6112,

        /// <summary>
        /// SUPPORT 4K，支持6Gbps.
        /// </summary>
        K4S = 0x6113,

        K4A = 0x6122,
        /// <summary>
        /// 视频处理器VD43，支持4K60Hz，6Gbps.
        /// </summary>
        VD43 = 0x6114,

        VS1 = 0x7101,

        VS2 = 0x7102,

        VS3 = 0x7103,

        VS4 = 0x7104,

        TVctrl_230R = 0x6115,

        D_DV18 = 0x7201,

        VP200U = 0x7105,

        VX2U = 0x6116,

        VX4U = 0x6117,

        CVT4K = 0x7203,

        CVT10 = 0x7208,

        /// <summary>
        /// 支持12位灰度
        /// </summary>
        MCTRLR5 = 0x1104,

        K2U = 0x6118,

        K4U = 0x6119,

        VX2S = 0x6120, // 0x6120

        D_HM14_4K = 0x7202,

        /// <summary>
        /// The 0x96xx block has gaps, for example 0x9603 and 0x9607, and continues in many places
        /// below. The 0X and 0x prefixes mean the same to the compiler.
        /// </summary>
        JZ_AX100 = 0X9601,

        T3 = 0X9602,

        T6 = 0X9604,

        T1 = 0X9605,

        T2 = 0X9606,

        T8 = 0X9608,

        JT100 = 0X9609,

        T1_4G = 0X960A,

        DS_D40T01 = 0X9626,

        DS_D43T01 = 0X9627,

        T2_4G = 0X960B,

        DS_D40T01_N = 0X962D,

        T4 = 0X960C,

        T40 = 0X961B,

        TB40Plus = 0x9644,

        /// <summary>
        /// 大容量  非金属
        /// </summary>
        TB40N = 0x9645,
        DS_D40T02_N = 0X9622,

        DS_D43T02_N = 0X9623,

        T50 = 0X961C,

        AD20 = 0X9638,

        T60 = 0X961D,

        DS_D40T04_N = 0X9624,

        DS_D43T04_N = 0X9625,

        T4A = 0X9614,

        TCC70 = 0X9613,

        TCC160 = 0X9637,

        TCC80 = 0X9646,

        N4H = 0X9647,

        TN65 = 0x9643,

        T16Pro = 0x963B,
        LCC70 = 0X9615,

        JT20 = 0X961E,

        TCC60_YJ = 0X960F,

        TCC50 = 0X960D,

        /// <summary>
        /// 电视墙控制器.
        /// </summary>
        Thundervier_S1 = 0X7302,

        KT3 = 0X1106,

        MCTRL1600 = 0X1105,

        FTSC4000_E = 0X130E,

        KT16_ZM = 0X130C,

        SD2000E = 0X1302,

        MCTRL660_Pro = 0x1107,

        MCTRL660_ROE = 0x1108,

        MCTRL600_A = 0x1303,
       

        VX6 = 0X6201,
        J10 = 0x710B,
        N6 = 0x710C,
        N9 = 0x710D,

        VS7 = 0x7107,
        VS8 = 0x7108,

        VX5S = 0x6202, 

        VX6S = 0x6203,

        VM_Dual = 0x710A,

        V760    =  0x6124,
        VX200s_N = 0x622D,

        VC2 = 0x6218,
        VC4 = 0x6219,

        VS0   =   0x6123,
        
        PJ1 = 0x1109,
        
        K16 = 0x6204,

        ProUHD_Jr = 0x6205,
        
        K6s = 0x6206,

        C1 = 0x7401,

        D_DP24_4K = 0X7204,

        MCTRL4K_ViewPro = 0x7109,
        
        /// <summary>
        /// Only one byte is set here, unlike the 0x74xx value of C1.
        /// </summary>
        C3 = 0x74,
        
        VD28 = 0x6125, // 0x6125

        ProUHD = 0x7504,

        ATM = 0X7206,

        E3000Ctrl = 0X76A2,

        NovaPro_UHD = 0X8504,
        /// <summary>
        ///  条码屏归一化输入卡
        /// </summary>
        SgLkDVIIp = 0X7601,
        /// <summary>
        /// 光纤归一化接收卡
        /// </summary>
        SgLkDVIOp = 0X7641,

        E3000BkBd = 0X76C2,
        /// <summary>
        /// 高清归一化输入卡
        /// </summary>
        ThreeGSDIIp = 0X7607,

        DP11Ip = 0X7608,

        HDMI13Op = 0X7645,
        HDMI13Ip = 0X7606,
        F2Ctrl  = 0x7503,
        DLDVIIp = 0X7603,
        DP12Ip = 0X7605,
        D12 = 0x7506,

        VE7 = 0x7205,

        HDMI20DP12IP = 0X7609,

        E8000_1 = 0X7505,

        E8000_2 = 0X7647,

        E8000_3 = 0X7648,

        V960 = 0X6126,//外协小系统控制卡
        V980 = 0X624E,

        V1060 = 0x6207,//支持高频宽屏UDF软件
        UTA3000 = 0x620A,

        /// <summary>
        /// 电视墙发送卡.
        /// </summary>
        TVSend_4K = 0X2102,

        SX100 = 0x5201,

        KT8 = 0x110A,

        VX1 = 0x6127,
        VX400S = 0x6128,//VX400S支持UDF	
        V1260 = 0x6208, //外协 高频宽屏控制卡
        V2460 = 0x6212, //外协	高频宽屏控制卡

        VC24 = 0x621A,
        K8 = 0x621B,
        K20 = 0x621C,
        K40 = 0x621D,

        V6  = 0x621F,
        V8  = 0x6220,
        V10  = 0x6221,
        V12  = 0x6222,
        V16  = 0x6223,
        V20  = 0x6250,
        V24  = 0x6224,
        V32  = 0x6225,
        V40  = 0x6226,

        VC6Pro   = 0x6227,
        VC10Pro  = 0x6228,
        VX400Pro = 0x6229,
        VX600Pro = 0x622A,
        VX1000Pro= 0x622B,
        VX1000Plus= 0x6237,
        VX2000Pro= 0x622C,
        HC20Pro  = 0x6236,

        V1260n   = 0x6214,
        VC16 = 0x622E,
        VC10 = 0x6215,
		DSP600 = 0X6216,
		DSP400 = 0X6217,
        VX400SN = 0X6213,
        Prime_4K= 0X6209,
        H9 = 0X7B46,
        /// <summary>
        /// H9_Planar repeats the low byte of H9 (0x46) under high byte 0x90. H_20 and H_20_Planar,
        /// and H_4xFiber and P_4xFiber, pair the same way.
        /// </summary>
        H9_Planar = 0x9046,
        /// <summary>
        /// 高清.
        /// </summary>
        E3000_ControlCard = 0X7508,

        /// <summary>
        /// 0x6027 lies outside the 0x61xx and 0x62xx blocks; do not confuse it with V1060, 0x6207.
        /// </summary>
        V10601 = 0X6027,

        D_4Input = 0X7701,
        D_4HDMIIput = 0X7706,

        D_43GSDIIput = 0X7707,
        D_4DP11Iput = 0X7708,
        D_1HDMI20_1DP12Iput = 0X7709,
        D_1HDMI20_1DP12OutPut = 0X7744,

        D_4HDMIOutPut = 0X7745,
        D_4DVIOutPut = 0X7746,

        F_4DVIInput = 0X7801,
        F_4HDMI13Iput = 0X7806,
        F_43GSDIIput = 0X7807,
        F_4DP11Iput = 0X7808,
        F_1HDMI20_1DP12Iput = 0X7809,

        F_1HDMI20_1DP12OutPut = 0X7844,

        F_4HDMI13OutPut = 0X7845,
        F_4DVIOutPut = 0X7846,

        CR4K_3D = 0x110C, 

        /// <summary>
        /// V5.4.5.2（拆分） 分类 D  系列  E系列 F 系列
        ///  F系列卡
        /// </summary>
        H_4xSLDVI_I = 0X7B00,//F系列卡
        H_4xDVI_O = 0X7B40,
        H_4xHDMI_O = 0X7B41,
        H_AUX_9U = 0X7B80,
        
        /// <summary>
        /// 支持12位灰度
        /// </summary>
        LP10SD1600 = 0x110D,
        /// <summary>
        /// D系列卡
        /// </summary>
        RSDIHDMIDPIpt = 0X7A01,
        RHDMIFiberOpt = 0X7A40,
        RSDIHDMIProcess = 0X7A41,

        H9CtrlCard = 0X750A,
        H5CtrlCard = 0X750B,

        HMVRCard = 0X7B47,
        HIPCCard = 0X7B05,
        F4Lite = 0x750C,

        HHDMI20DP12IMCard = 0X7B03,

        VX16s = 0X620B,

        Mee200 = 0X2103,

        Mee400 = 0X2104,

        Mee400HPro = 0X2112,

        Mee400C = 0X2105,

        Mee210 = 0X2106,

        Mee310 = 0X2107,

        Mee350 = 0X2111,

        TU20Pro = 0X2108,

        TU15Pro = 0X210A,

        TU15    = 0X210B,
        TV4   = 0X2119,
        TU20    = 0X210C,

        TU30    = 0X2115,
        TU30Pro = 0X2114,

        TU40    = 0X2117,

        TU40Pro = 0X2116,

        TU4K    = 0X211B,

        TU4KPro = 0X211C,

        SMP20Pro = 0X211E,

        SMP4Pro = 0X210E,

        SMP6Pro = 0X210F,

        AMPS200N = 0X2109,

        KT16E  = 0X1113,

        KT8E = 0X1110,

        KT20L = 0X211D,

        K4S_N = 0x6129,
        VX4S_N = 0x612A,

        H_20  = 0X7B48,
        H_20_Planar = 0x9048,

        T30 = 0X9620,
        T80 = 0X9611,
        JT50 = 0X9612,

        V1160 = 0X620D,
        Vunit2000 = 0X7209,

        VX1000 = 0x620C,

        VX600 = 0x620E,

        VX400 = 0x6211,

        V1060n = 0X620F,

        VC6 = 0X621E,

        KT16C = 0X1112,

        KT16E_CE = 0X1306,

        T3H = 0X9616,

        T4H = 0X9617,

        T6H = 0X9618,

        T8H = 0X9619,

        JT100H = 0X961A,


        MP8_JF  = 0X1307,

        MTX4000 = 0x1180, //MCU-B

		JT200	= 0x9621,
        DS_D40A03 = 0X962E,

        /// <summary>
        /// 0x9999 lies outside every other block of values here.
        /// </summary>
        TwoInOne = 0x9999, // TN TB二合一卡

        MSD700_1 = 0x1309,

        MGT1000 = 0x7D41, // 改进行 E1000 MCU-A PG6

        T10_O = 0X9628,

        T10    = 0X963E,
        T10N    = 0X9648,
        T10Plus_GL = 0x964A,

        GALVITRA_NTB10 = 0X9641,

        DS80L = 0X8105,

        CVT8_5G = 0X720A,
        DS80Pro = 0X720B,
        BUH6600 = 0X720C,
        U8H     = 0x720D,

        DS_D43V32 = 0x6210,

        T30_J   =  0X9629,

        H_4xFiber = 0X7B4A,
        P_4xFiber = 0X904A,

        H_8xFiber = 0X7B4F,
        AL_4xFiber = 0X9141,
        TAISHAN_8xFiber = 0X8200,
        TAISHAN_4xFiber = 0X8201,

        T50_J = 0X962A,
        T60_J = 0X962B,

        DS_D43T01_N =0X962F,

        MGT400 = 0X7D46,

        MGT600 = 0X7D47,

        MGT1600 = 0X7D48,

        SGS1000 = 0X7D49,

        SGS400 = 0X7D4E,

        SGS600 = 0X7D4F,

        SGS1600 = 0X7D4A,

        MGT2000 = 0X7D4B,

        SGS3400_10 = 0x6231,

        SGS3400_20 = 0x6232,

        PD3_S10 = 0x6233,

        PD3_S20 = 0x6234,

        SGS2000 = 0X7D4C,

        ASD200 = 0X1305,

        E510 = 0X1308,
        MCTRL2000 = 0X1115,
        MCTRL700Pro = 0X1116,
        ArtMorph_PLAY = 0X2110,

        T10Plus = 0X9639,

        T20_O = 0X963A,
        T20 = 0X963F,
        T20N = 0X9649,
        GALVITRA_NTB20 = 0X9642,
        CMS130 = 0x622F,
        CMS260 = 0x6230,

        VC4S = 0X6235,

        JT50Plus = 0X963C,

        CMS650 = 0X6238,

        CMS390 = 0X6239,

        VC24Pro = 0X624A,
        VC16Pro = 0X624B,
        AD30     = 0X964B,

        /// <summary>
        /// 单色屏发送卡. The tree gives no code for this type; 0xFF01 lies apart from every real value.
        /// </summary>
        SingleMonochromaticCard = 0xFF01,

        /// <summary>
        /// 双色屏发送卡. The tree gives no code for this type; 0xFF02 lies apart from every real value.
        /// </summary>
        DoubleColorCard = 0xFF02,

        /// <summary>
        /// Sender types whose fixed EDID file is chosen by card type (NewEDID for NSH108d and NS2TT,
        /// EDID_HDMI for the others). The tree gives no codes for them; 0xFF03 to 0xFF09 lie apart
        /// from every real value.
        /// </summary>
        NSH108d = 0xFF03,

        NS2TT = 0xFF04,

        NSCJ0 = 0xFF05,

        QSPJ = 0xFF06,

        NSCL = 0xFF07,

        NSCR = 0xFF08,

        NSH110d = 0xFF09,

        /// <summary>
        /// ushort caps every value at 0xFFFF, which Unknown takes. Casting an unlisted ID gives an
        /// unnamed value, not Unknown, so check with Enum.IsDefined before relying on the name.
        /// </summary>
        Unknown = 0xFFFF,
        // Names the common-info accessors (125) use: NoCard is the empty value; no code was found for DBG128, so it is numbered apart.
        NoCard = 0,
        DBG128 = 0xFF01,
        // Names the screen-area pickers (034) use: eNSCT_BASE is the unset value; no code was found for NS, so it is numbered apart.
        eNSCT_BASE = Unknown,
        NS = 0xFF02,
        // H-series controller names the correction-mode check (CorrectModeInfo, 880) uses: the tree gives no codes for them, so they are numbered apart (0x1800 up).
        N10_H37 = 0x1800,
        N10_H38 = 0x1801,
        N5_H36 = 0x1802,
        N5_H37 = 0x1803,
        N5_H38 = 0x1804,
        N5_H39 = 0x1805,
        N5_H40 = 0x1806,
        N5_H41 = 0x1807,
        N5_H42 = 0x1808,
        N5_H43 = 0x1809,
        N5_H44 = 0x180A,
        N5_H45 = 0x180B,
        N5_H46 = 0x180C,
        N5_H47 = 0x180D,
        N5_H48 = 0x180E,
        N5_H49 = 0x180F,
        N5_H50 = 0x1810,
        N5_H51 = 0x1811,
        N5_H52 = 0x1812,
        // Card types the colour-gain commands (235) and the sender-card page (276) name: the tree gives no codes for them, so they are numbered apart (0x2350 up).
        N5 = 0x2350,
        NovaStar = 0x2351,
        Directedsend0801 = 0x2352,
        // The sending-card type the dehumidification window (106) starts from; no code for it in the tree, numbered apart.
        TalreRexCardC01 = 0x1060,
        // Names the hardware-config accessors (025) use: NS_T10 is T10; the tree gives no codes for the others, so they are numbered apart (0x1820 up)
        NS_T10 = T10,
        STARPLUS_160 = 0x1820,
        NS2000 = 0x1821,
        NSArrayControllerCard = 0x1822,
        NS_RECEICE_CARD = 0x1823,
        BS8_R11A = 0x1824,
        OS8_R11A = 0x1825,
        OS8_R11B = 0x1826,
        OS8_R11C = 0x1827,
        OS8_R11D = 0x1828,
        OS8_R11E = 0x1829,
        OS8_Q11A = 0x182A,
        OS8_Q11B = 0x182B,
        OS8_Q11C = 0x182C,
        OS8_R30B = 0x182D,
        OS16_R30B = 0x182E,
        OS8_Q26B = 0x182F,
        OS8_Q27 = 0x1830,
        OS8_Q27A = 0x1831,
        // Card types the version reader (273) tells apart: the tree gives no codes for them, so they
        // are numbered apart (0x2201 up).
        MCTRL300 = 0x2201,
        M10 = 0x2202,
        MRV336 = 0x2203,
        // Card types the old program loader (426 UC_LoadPrograms) tells apart; no codes for them in
        // the tree, so they are numbered apart (0x3500 up).
        TUL_381 = 0x3500,
        TUL_381R = 0x3501,
        MRV312 = 0x3502,
        NCA2 = 0x3503,
        TSD5K = 0x3504,
        SynchronizeScreenController = 0x3505,
        Syn360Controller = 0x3506,
        Card4 = 0x3507,
        NS6471_M = 0x3650,
        NS6667_M = 0x3651,
        NS6471_S = 0x3652,
        NS6667_S = 0x3653,
        // Sending-card types that 192's sender-660 settings page names (its default before a
        // device is read, and the three it leaves out of its port list); the tree gives them no
        // code, so they are numbered apart (0x4200 up).
        SCT = 0x4200,
        SCT3 = 0x4201,
        SCT3_2E = 0x4202,
        SCTEN = 0x4203,
        // Card models the screen-config form (276) tests for; the tree gives them no code, so they
        // are numbered apart (0x5340 up).
        CT_H2 = 0x5340,
        CT_H2S_L = 0x5341,
        CT_H2S_E = 0x5342,
        CT_H2U = 0x5343,
        CT_H2US = 0x5344,
        CT_H2UB = 0x5345,
        CT_A3E_Plus = 0x5346,
        CT_TU9B = 0x5347,
        CT_TU15MP05_2ASyn = 0x5348,
        CT_TU15_2ASyn = 0x5349,
        CT_A3U5 = 0x534A,
        DBCard = 0x534B,
        CAS320M = 0x534D,
        // Card types the screen pages of 276 (sending-card presenter, standard/complex/irregular screens) tell
        // apart; no codes for them in the tree, so they are numbered apart (0x5380 up).
        A3 = 0x5380,
        A9T = 0x5381,
        B40S = 0x5382,
        DviSenderA = 0x5383,
        DviSenderB = 0x5384,
        DviSenderC = 0x5385,
        E10 = 0x5386,
        HDMI2_1 = 0x5387,
        HW_Is485P_V35_2400 = 0x5388,
        HW_Is485P_V35_2481 = 0x5389,
        HW_Is485P_V42_2400 = 0x538A,
        HW_Is485P_V43_2400 = 0x538B,
        HW_Is485P_V45_2400 = 0x538C,
        HW_Is485P_V45_2481 = 0x538D,
        MEE360 = 0x538E,
        N10 = 0x538F,
        N2 = 0x5390,
        N3 = 0x5391,
        N60 = 0x5392,
        NH = 0x5393,
        NS100 = 0x5394,
        NS120 = 0x5395,
        NS120_J = 0x5396,
        NS120_K = 0x5397,
        NS200 = 0x5398,
        NS200Q = 0x5399,
        NS220 = 0x539A,
        NS220_K = 0x539B,
        NS270 = 0x539C,
        NS300 = 0x539D,
        NS400 = 0x539E,
        NS600 = 0x539F,
        NS710 = 0x53A0,
        NS710T = 0x53A1,
        NS800 = 0x53A2,
        NS810 = 0x53A3,
        NS820 = 0x53A4,
        NSCardType_A10s_Pro = 0x53A5,
        NaverNH = 0x53A6,
        SCCard = 0x53A7,
        Send5CategoryDoubleDvi = 0x53A8,
        T11 = 0x53A9,
        T12 = 0x53AA,
        T13 = 0x53AB,
        T15 = 0x53AC,
        T16 = 0x53AD,
        T17 = 0x53AE,
        T18 = 0x53AF,
        T19 = 0x53B0,
        T21 = 0x53B1,
        T22 = 0x53B2,
        T23 = 0x53B3,
        T24 = 0x53B4,
        T25 = 0x53B5,
        T26 = 0x53B6,
        T27 = 0x53B7,
        T7 = 0x53B8,
        T9 = 0x53B9,
        Talrerex30279 = 0x53BA,
        Talrerex30280MCTRL880 = 0x53BB,
        VX2000Pro_660Pro = 0x53BC,
        X3 = 0x53BD,
        apex_660Pro = 0x53BE,
        NSCard_SendCard = 0x53BF,
        // The card types 276 names with no code in the tree (numbered apart, 0x5480 up): the fibre devices whose DP label the
        // DP model control blanks, and the two kinds of card the load-from-scan-board dialog addresses (by sender, port and
        // card, or the backup card by its card number alone).
        NstarF600 = 0x5484,
        NstarB2 = 0x5485,
        NstarF8 = 0x5486,
        NstarE3 = 0x5487,
        NstarEP61_A2 = 0x5488,
        NS_CARD = 0x5489,
        NS_BACKUP_CARD = 0x548A,
        // More asynchronous models the multi-screen page of 276 warns about; no code in the tree (0x548E up).
        HD_S26S_Lite = 0x548E,
        MX6_Pro = 0x548F,
        MX10 = 0x5490,
        A30_Duet = 0x5491,
        MX10_Plus = 0x5492,
        MX6_Plus = 0x5493,
        A10s_Pro_Plus_IM08 = 0x5494,
        A10s_Plus_IM08 = 0x5495,
        A10s_Pro_IM16 = 0x5496,
        A10s_Plus_IM16 = 0x5497,
        A10s_Pro_Plus_IM16 = 0x5498,
        A10s_Pro_IM08 = 0x5499,
        // Card types that 276's backup and reload pages name; the tree gives them no code, so
        // they are numbered apart (team block 0x5440 up).
        A8N = 0x5444,
        CVNA2S = 0x5445,
        Gemini_B = 0x5446,
        Gemini_Q = 0x5447,
        Mercury_B = 0x5448,
        Mercury_Q = 0x5449,
        Mercury_Q_II = 0x544A,
        Nova_PRO_500 = 0x544B,
        TalreRex_X180_Sender_Of_AM335x = 0x544C,
        // Card types the multi-screen page of 276 tells apart (loads, DVI inputs, asynchronous
        // terminals); the tree gives them no code, so they are numbered apart (0x5300 up).
        VirtualCard = 0x5300,
        MRV320 = 0x5301,
        MRV320_5Port = 0x5302,
        MRV412 = 0x5303,
        MRV432 = 0x5304,
        H2 = 0x5305,
        H5 = 0x5306,
        NS660Pro = 0x5307,
        NS660ProIII = 0x5308,
        NS660CProIII = 0x5309,
        GBE2000_4DVI = 0x530A,
        GBE4000R = 0x530B,
        GBE4000_4DVI = 0x530C,
        GBE8000_4DVI = 0x530D,
        GBE2000D_4DVI = 0x530E,
        GBE2000_2DVI = 0x530F,
        AV2020 = 0x5310,
        MCTRL660S = 0x5311,
        MRV360 = 0x5312,
        NPP700 = 0x5313,
        NS6Pro = 0x5314,
        NS_MCTRL600 = 0x5315,
        NS_MCTRL661 = 0x5316,
        NS_MCTRLR5PRO = 0x5317,
        NS_MCTRLR5S = 0x5318,
        NS_MCTRLR5SLITE = 0x5319,
        NS_MCTRLR5X = 0x531A,
        NS_MRV400 = 0x531B,
        NS_MRV416 = 0x531C,
        Nova_PCIe_625 = 0x531D,
        Nova_PCIe_660Pro = 0x531E,
        VMP0404_S_G = 0x531F,
        MeeBoxW_Multi = 0x5320,
        MeeBoxW_Single = 0x5321,
        IM16 = 0x5322,
        GESCOL_N8_IM08_SE_PLUS = 0x5323,
        GESCOL_A8s_IM08 = 0x5324,
        GESCOL_A8s_IM08_Plus = 0x5325,
        GESCOL_A8s_IM16 = 0x5326,
        GESCOL_N8_IM08 = 0x5327,
        GESCOL_N8_IM08_SE = 0x5328,
        GESCOL_A8_IM08_C = 0x5329,
        GESCOL_N8_IM16_Plus = 0x532A,
        GESCOL_A8s_IM16_Plus = 0x532B,
        E5 = 0x532C,
        GESCOL_A8s_IM08_SE = 0x532D,
        GESCOL_N8_IM04 = 0x532E,
        GESCOL_N8_IM04_SE = 0x532F,
        GESCOL_N8_IM08_Plus = 0x5330,
        GESCOL_N8_IM16 = 0x5331,
        GESCOL_N8_IM08_C = 0x5332,
        E8 = 0x5333,
        E6 = 0x5334,
        GESCOL_N8_IM16_48S = 0x5335,
        GESCOL_A8s_IM16_48S = 0x5336,
        GESCOL_A8s_IM16_Plus_48S = 0x5337,
        MX40_Pro = 0x5338,
        GESCOL_N8_A16_IM08 = 0x5339,
        GESCOL_A8s_A16_IM08 = 0x533A,
        A16_IM16 = 0x533B,
        HD_U2_100 = 0x533C,
        E40_Pro = 0x533D,
        MX30_Pro = 0x533E,
        HD_S26 = 0x533F,
        // The same receiving card under its prefixed name.
        NS_MRV412 = MRV412,
        // The old controller type that the NCP manager (212) cannot read firmware packages back from; no code for it in the tree: PLACEHOLDER 0x55C3.
        EDCardType = 0x55C3,
        // Card types the main program (061) names with no code in the tree (numbered apart, 0x5780 up): its default
        // hardware type, the MRV352A receiving card, the two further controller-system kinds, and the demo-mode models.
        GCT570_CardType = 0x5780,
        MRV352A = 0x5781,
        CONTROLLER_SYSTEM_1 = 0x5782,
        CONTROLLER_SYSTEM_2 = 0x5783,
        LCT_CTRL_DXSX = 0x5784,
        LCT_ISTAR12 = 0x5785,
        LCT_RACHOLPO = 0x5786,
        LCT_SIF = 0x5787,
        LCT_HUIYUAN = 0x5788,
        LCT_RCVI7 = 0x5789,
        LCT_BARS4 = 0x578A,
        LCT_BARS14 = 0x578B,
        LCT_PROMPORE = 0x578C,
        LCT_CTRL_6226 = 0x578D,
        LCT_CTRL_6204 = 0x578E,
        // The equipment 062's function card manager tells apart: under a Taurus player the cards hang
        // straight under the port; a Talrerex ZX400 on a direct connection takes no port exchange. No
        // code for either in the tree (numbered apart).
        Taurus = 0x5804,
        Talrerex_ZX400 = 0x5805,
        // Card types the display-adjustment part (030) tests for broadcast register sends; no code in the tree
        // (PLACEHOLDER codes, 0x58C0 block).
        GalaxyTalreRex = 0x58C2,
        NS_CARD_TYPE_COLUMN_DATA = 0x58C3,
    }
}
