using System;

namespace BRARARIO.MarsProxy.Mode
{
    /// <summary>
    /// 接收卡类型
    /// 注意，这里添加新的类型后，还要在SINSCardType.cs里添加对应的扩展，增加基础设置里的选项！
    /// </summary>
    [Serializable]
    public enum NSCardType : ushort
    {
        #region 0x0000 ~ 0x0999 
        /// <summary>
        /// 发送卡-0x0001
        /// </summary>
        Sender = 0x0001,

        /// <summary>
        /// 控制卡-0x0101
        /// </summary>
        Controller = 0x0101,
        #endregion

        //发送卡
        /// <summary>
        /// HDMI发送卡-0x1101
        /// </summary>
        HDMICard = 0x1101,//转换卡

        /// <summary>
        /// 3G-HD-YUV视频接收卡-0x4101
        /// </summary>
        Scanner = 0x4101,//接受卡

        /// <summary>
        /// 电视发送卡-0x2101
        /// </summary>
        TVCard = 0x2101,

        /// <summary>
        /// 测试功能卡-0x8101
        /// </summary>
        FunctionCard = 0x8101,

        /// <summary>
        /// 虚拟发送卡-0x3101
        /// </summary>
        VirtualSender = 0x3101,

        #region 新项目的发送卡

        /// <summary>
        /// NovaPro HD-0x6101
        /// </summary>
        NovaProHD = 0x6101,

        /// <summary>
        /// NovaPro HD II-0x6121
        /// </summary>
        NovaProHD_II = 0x6121,

        /// <summary>
        /// VP200-0x6102
        /// </summary>
        VP200 = 0x6102,

        /// <summary>
        /// V800-0x6103
        /// </summary>
        V800 = 0x6103,

        /// <summary>
        /// V900-0x6104
        /// </summary>
        V900 = 0x6104,

        /// <summary>
        /// VX2-0x6105
        /// </summary>
        VX2 = 0x6105,

        /// <summary>
        /// VX4-0x6106
        /// </summary>
        VX4 = 0x6106,

        /// <summary>
        /// VX4S-0x6107
        /// </summary>
        VX4S = 0x6107,

        /// <summary>
        /// V700-0x6108
        /// </summary>
        V700 = 0x6108,

        /// <summary>
        /// Nova 3D HD-0x6110
        /// </summary>
        Nova3DHD = 0x6110,

        /// <summary>
        /// HDMI Card 6p-0x9101
        /// </summary>
        HDMICard6P = 0x9101,

        /// <summary>
        /// E500发送卡及转换器-1102
        /// </summary>
        E500 = 0x1102,

        /// <summary>
        /// VX5-0x6109
        /// </summary>
        VX5 = 0x6109,

        /// <summary>
        ///-1103
        /// </summary>
        MCTRL4K = 0x1103,

        /// <summary>
        /// K4-0x6112
        /// </summary>
        K4 = 0x6112,

        /// <summary>
        /// K4S-0x6113
        /// </summary>
        K4S = 0x6113,

        /// <summary>
        /// K4A-0x6122
        /// </summary>
        K4A = 0x6122,

        /// <summary>
        /// VD43-0x6114
        /// </summary>
        VD43 = 0x6114,

        /// <summary>
        /// VS1-0x7101
        /// </summary>
        VS1 = 0x7101,

        /// <summary>
        /// VS2-0x7102
        /// </summary>
        VS2 = 0x7102,

        /// <summary>
        /// VS3-0x7103
        /// </summary>
        VS3 = 0x7103,

        /// <summary>
        /// VS4-0x7104
        /// </summary>
        VS4 = 0x7104,

        /// <summary>
        /// TVctrl_230R-0x6115
        /// </summary>
        TVctrl_230R = 0x6115,

        /// <summary>
        /// D-DV18-0x7201
        /// </summary>
        D_DV18 = 0x7201,

        /// <summary>
        /// VP200U-0x7105
        /// </summary>
        VP200U = 0x7105,

        /// <summary>
        /// VX2U-0x6116
        /// </summary>
        VX2U = 0x6116,

        /// <summary>
        /// VX4U-0x6117
        /// </summary>
        VX4U = 0x6117,

        /// <summary>
        /// CVT4K-0x7203
        /// </summary>
        CVT4K = 0x7203,

        /// <summary>
        /// CVT10-0x7208
        /// </summary>
        CVT10 = 0x7208,

        /// <summary>
        /// MCTRLR5-0x1104
        /// </summary>
        MCTRLR5 = 0x1104,

        /// <summary>
        /// K2U-0x6118
        /// </summary>
        K2U = 0x6118,

        /// <summary>
        /// K4U-0x6119
        /// </summary>
        K4U = 0x6119,

        /// <summary>
        /// VX2S
        /// </summary>
        VX2S = 0x6120,

        /// <summary>
        /// D-HM14-4K(发送盒或编码盒-HDMI转HDMI-4K)-0x7202
        /// </summary>
        D_HM14_4K = 0x7202,
        #endregion

        //接受卡
        #region 新项目的接受卡

        /// <summary>
        /// JZ_AX100-0x9601
        /// </summary>
        JZ_AX100 = 0x9601,

        /// <summary>
        /// T3
        /// </summary>
        T3 = 0x9602,

        /// <summary>
        /// T6
        /// </summary>
        T6 = 0x9604,

        /// <summary>
        /// T1
        /// </summary>
        T1 = 0x9605,

        /// <summary>
        /// T2
        /// </summary>
        T2 = 0x9606,

        /// <summary>
        /// T8
        /// </summary>
        T8 = 0x9608,

        /// <summary>
        /// JT100
        /// </summary>
        JT100 = 0x9609,

        /// <summary>
        /// T1_4G
        /// </summary>
        T1_4G = 0x960A,
        /// <summary>
        /// Members here are not kept in numeric order. Before adding a code, search the whole enum
        /// for the value. Two names with the same value become aliases, and Enum.ToString or
        /// serialization may then return either name for that number.
        /// </summary>
        DS_D40T01 = 0x9626,
        DS_D43T01 = 0x9627,
        /// <summary>
        /// T2_4G
        /// </summary>
        T2_4G = 0x960B,
        /// <summary>
        /// DS_D40T01_N
        /// </summary>
        DS_D40T01_N = 0x962D,
        /// <summary>
        /// T4
        /// </summary>
        T4 = 0x960C,
        /// <summary>
        /// T40
        /// </summary>
        T40 = 0x961B,
        /// <summary>
        /// The _N and non-_N pairs use separate codes, so treat each as its own type wherever cards
        /// are matched by value.
        /// </summary>
        DS_D40T02_N = 0x9622,
        DS_D43T02_N = 0x9623,
        /// <summary>
        /// T50
        /// </summary>
        T50 = 0x961C,
        /// <summary>
        /// T60
        /// </summary>
        T60 = 0x961D,
        DS_D40T04_N = 0x9624,
        DS_D43T04_N = 0x9625,
        /// <summary>
        /// T4A
        /// </summary>
        T4A = 0x9614,
        /// <summary>
        /// TCC70
        /// </summary>
        TCC70 = 0x9613,
        /// <summary>
        /// LCC70
        /// </summary>
        LCC70 = 0x9615,
        /// <summary>
        /// These two members sit between documented entries, and their values fall outside the
        /// order of their neighbours. When choosing new receiving card values, check the whole
        /// 0x96xx range.
        /// </summary>
        JT20 = 0x961E,
        TCC60_YJ = 0x960F,
        /// <summary>
        /// TCC50
        /// </summary>
        TCC50 = 0x960D,
        /// <summary>
        /// Thundervier-S1-0x7302
        /// </summary>
        Thundervier_S1 = 0x7302,
        #endregion

        //控制器
        #region 0x1105 & 0x1106
        /// <summary>
        /// KT3-0x1106
        /// </summary>
        KT3 = 0x1106,
        #endregion

        #region 0x1100 ~ 0x1700
        /// <summary>
        /// MCTRL1600-0x1105
        /// </summary>
        MCTRL1600 = 0x1105,

        /// <summary>
        /// SD2000E-0x1302
        /// </summary>
        SD2000E = 0x1302,

        /// <summary>
        /// MCTRL660_Pro-0x1107
        /// </summary>
        MCTRL660_Pro = 0x1107,

        /// <summary>
        /// MCTRL660_ROE-0x1108
        /// </summary>
        MCTRL660_ROE = 0x1108,

        /// <summary>
        /// MCTRL600-A-0x1303
        /// </summary>
        MCTRL600_A = 0x1303,

        /// <summary>
        /// VX6-0x6201
        /// </summary>
        VX6 = 0x6201,

        /// <summary>
        /// J10-0x710B
        /// </summary>
        J10 = 0x710B,

        /// <summary>
        /// N6-0x710C
        /// </summary>
        N6 = 0x710C,

        /// <summary>
        /// N9-0x710D
        /// </summary>
        N9 = 0x710D,

        /// <summary>
        /// VS7-0x7107
        /// </summary>
        VS7 = 0x7107,

        /// <summary>
        /// VS8-0x7108
        /// </summary>
        VS8 = 0x7108,

        /// <summary>
        /// VX5S-0x6202
        /// </summary>
        VX5S = 0x6202,

        /// <summary>
        /// VX6S-0x6203
        /// </summary>
        VX6S = 0x6203,

        /// <summary>
        /// VM-Dual-0x710A
        /// </summary>
        VM_Dual = 0x710A,

        /// <summary>
        /// V760-0x6124
        /// </summary>
        V760 = 0x6124,

        /// <summary>
        /// VS0-0x6123
        /// </summary>
        VS0 = 0x6123,

        /// <summary>
        /// PJ1-0x1109
        /// </summary>
        PJ1 = 0x1109,

        /// <summary>
        /// K16-0x6204
        /// </summary>
        K16 = 0x6204,

        /// <summary>
        /// ProUHD_Jr-0x6205
        /// </summary>
        ProUHD_Jr = 0x6205,

        /// <summary>
        /// Unlike most members, this name is mixed case. Name-based lookups such as Enum.Parse
        /// without ignoreCase must match it exactly.
        /// </summary>
        K6s = 0x6206,

        /// <summary>
        /// C1控制卡（K12&C3）-0x7401
        /// </summary>
        C1 = 0x7401,

        /// <summary>
        /// D-DP24-4K（DP1.2转HDMI2.0）-0x7204
        /// </summary>
        D_DP24_4K = 0x7204,

        /// <summary>
        /// 4KViewPro-0x7109
        /// </summary>
        MCTRL4K_ViewPro = 0x7109,

        /// <summary>
        /// C3-0x0074
        /// </summary>
        C3 = 0x0074,

        /// <summary>
        /// VD28-0x6125
        /// </summary>
        VD28 = 0x6125,

        /// <summary>
        /// ProUHD-0x7504
        /// </summary>
        ProUHD = 0x7504,
        #endregion

        /// <summary>
        /// ATM-0x7206
        /// </summary>
        ATM = 0x7206,

        /// <summary>
        /// The undocumented members from here on are identified only by their code. The summary at
        /// the top asks that each new type also get a matching extension in SINSCardType.cs so it
        /// appears in the basic settings options.
        /// </summary>
        E3000Ctrl = 0x76A2,
        NovaPro_UHD = 0x8504,

        /// <summary>
        /// Ip and Op in these names pair inputs at 0x760x with outputs at 0x764x.
        /// </summary>
        SgLkDVIIp = 0x7601,
        SgLkDVIOp = 0x7641,

        E3000BkBd = 0x76C2,

        ThreeGSDIIp = 0x7607,

        DP11Ip = 0x7608,
        HDMI13Op = 0x7645,
        HDMI13Ip = 0x7606,

        F2Ctrl = 0x7503,
        DLDVIIp = 0x7603,
        DP12Ip = 0x7605,
        D12 = 0x7506,

        VE7 = 0x7205,

        HDMI20DP12IP = 0x7609,

        E8000_1 = 0x7505,
        E8000_2 = 0x7647,
        E8000_3 = 0x7648,

        V960 = 0x6126,

        V1060 = 0x6207,
        /// <summary>
        /// UTA3000
        /// </summary>
        UTA3000 = 0x620A,

        /// <summary>
        /// 0x2102 follows TVCard at 0x2101. The 0x21xx codes continue below with Mee200 through
        /// AMPS200N, so check the next free value in that block before adding one.
        /// </summary>
        TVSend_4K = 0x2102, 
        SX100 = 0x5201, 
       

        KT8 = 0x110A,
        VX1 = 0x6127,
        VX400S = 0x6128,
        V1260 = 0x6208,
        V2460 = 0x6212,


        Prime_4K = 0x6209,
        H9 = 0x7B46,

        E3000_ControlCard = 0x7508,
        /// <summary>
        /// This value lies in the 0x60xx block, not the 0x61xx or 0x62xx blocks used by the
        /// neighbouring names. Compare with the device's reported code before relying on it.
        /// </summary>
        V10601 = 0x6027,

        //Send
        D_4Input = 0x7701,
        /// <summary>
        /// The inline comments give the port count and signal type of each unit. Input units use
        /// 0x77x0 to 0x770x and output units use 0x774x, and the fiber group below repeats this
        /// layout under 0x78xx.
        /// </summary>
        D_4HDMIIput = 0x7706,//4Unit HDMI Input (DVI HDMI DP11 DP12)
        D_43GSDIIput = 0x7707,//4Unit 3G-SDI Input
        D_4DP11Iput = 0x7708,//4Unit DP11Input
        D_1HDMI20_1DP12Iput = 0x7709,//1Unit HDMI20 Input 1Unit DP12 Input
        D_1HDMI20_1DP12OutPut = 0x7744,//1Unit HDMI20 Output 1Unit DP12 Output
        D_4HDMIOutPut = 0x7745,//4Unit HDMI13 Output
        D_4DVIOutPut = 0x7746,//4Unit DVI Output(DVI HDMI)

        //Fiber
        F_4DVIInput = 0x7801,//4Unit DVI
        F_4HDMI13Iput = 0x7806,//4Unit HDMI
        F_43GSDIIput = 0x7807,//4Unit 3G-SDI
        F_4DP11Iput = 0x7808,//4Unit DP11
        F_1HDMI20_1DP12Iput = 0x7809,//1Unit HD20  1Unit DP12
        F_1HDMI20_1DP12OutPut = 0x7844,//1Unit HD20  1Unit DP12
        F_4HDMI13OutPut = 0x7845,//4Unit HDMI13 Output
        F_4DVIOutPut = 0x7846,//4Unit DVI Output(DVI HDMI)

        CR4K_3D = 0x110C,

        //新的4096*216拼接器
        H_4xSLDVI_I = 0x7B00,
        H_4xDVI_O = 0x7B40,
        H_4xHDMI_O = 0x7B41,
        H_AUX_9U = 0x7B80,

        LP10SD1600 = 0x110D,

        /// <summary>
        /// The inline note marks this code as the four-way adapter box. The next two members share
        /// its 0x7Axx block.
        /// </summary>
        RSDIHDMIDPIpt = 0x7A01,//4路适配箱
        RHDMIFiberOpt = 0x7A40,
        RSDIHDMIProcess = 0x7A41,
        H9CtrlCard = 0x750A,
        H5CtrlCard = 0x750B,
        HMVRCard = 0x7B47,
        HIPCCard = 0x7B05,
        F4Lite = 0x750C,
        HHDMI20DP12IMCard = 0x7B03,

        VX16s = 0x620B,

        /// <summary>
        /// The inline comments give alternate model names. The enum name and value stay fixed,
        /// because renaming a member would change the text of any stored name.
        /// </summary>
        Mee200 = 0x2103,//R210

        Mee400 = 0x2104,//R410

        Mee400C = 0x2105,//C410

        Mee210 = 0x2106,//C210

        TU20 = 0x2108,

        AMPS200N = 0x2109,
        
        KT16E = 0x1113,
        KT8E = 0x1110,
        K4S_N = 0x6129,
        VX4S_N = 0x612A,
        H_20 = 0x7B48,

        /// <summary>
        /// The frequencies in these inline notes are the only per-model data kept here. Any logic
        /// that depends on them has to map the enum value itself, since the enum stores nothing but
        /// the code.
        /// </summary>
        T30 = 0x9620,//76kHz
        T80 = 0x9611,//38.5kHz
        JT50 = 0x9612,//38.5kHz

        V1160 = 0x620D,

        Vunit2000 = 0x7209,

        /// <summary>
        /// Per the note, this code and the two below are the variants that can set the eco mode
        /// from MDL configuration. The value, not the name, is what selects that instruction set,
        /// so keep it distinct from the older models.
        /// </summary>
        VX1000 = 0x620C,//能根据MDL配置环保模式的VX1000指令

        VX600 = 0x620E,//能根据MDL配置环保模式的VX600指令

        V1060n = 0x620F,//能根据MDL配置环保模式的V1060指令

        KT16C = 0x1112,
        KT16E_CE = 0x1306,
        T3H = 0x9616,
        T4H = 0x9617,
        T6H = 0x9618,
        T8H = 0x9619,
        JT100H = 0x961A,
        MP8_JF = 0x1307,
        MTX4000 = 0x1180,
        JT200 = 0x9621,
        DS_D40A03 = 0x962E,
        /// <summary>
        /// The enum is backed by ushort, so every code must fit in 0x0000 to 0xFFFF; 0xFFFF is
        /// already taken by Unknown. This code is the combined main and sub card, per the inline
        /// note, and it sits apart from the consecutive 0x96xx receiving card codes, so do not
        /// reuse it for a new receiving card.
        /// </summary>
        TwoInOne = 0x9999,//主副卡合一
        MSD700_1 = 0x1309,

        MGT1000 = 0x7D41,
        T10 = 0x9628,
        DS80L = 0x8105,
        CVT8_5G = 0x720A,
        DS80Pro = 0x720B,
        BUH6600 = 0x720C,
        U8H = 0x720D,

        DS_D43V32 = 0x6210,

        T30_J = 0x9629,
        H_4xFiber = 0x7B4A,

        T50_J = 0x962A,
        T60_J = 0x962B,
        DS_D43T01_N = 0x962F,
        MGT400 = 0x7D46,
        MGT600 = 0x7D47,
        MGT1600 = 0x7D48,
        SGS1000 = 0x7D49,
        SGS1600 = 0x7D4A,
        MGT2000 = 0x7D4B,
        SGS2000 = 0x7D4C,


        /// <summary>
        /// 未知的接收卡号
        /// </summary>
        Unknown = 0xffff,
    }

}
