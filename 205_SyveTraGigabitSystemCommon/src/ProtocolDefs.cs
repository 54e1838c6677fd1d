namespace SyveTra.GigabitSystem.Common
{
    using System;

    /// <summary>
    /// Reply status values; invalid is 255, kept apart from the small codes 0 to 4.
    /// </summary>
    [Serializable]
    public enum AckResults
    {
        // Fields
        ok = 0,
        OK = ok,
        // the point-detect part's (379) name
        ACK_OK = ok,
        // the low-brightness performer's (105) name for the acknowledged reply
        Successful = ok,
        // the multi-batch page's (291) name
        SUCCESS = ok,
        timeout = 1,
        requestCrcErr = 2,
        replyCrcErr = 3,
        unknownCmd = 4,
        invalid = 255,
        // Names the hardware-config accessors (025) use for success
        Success = ok,
        Succeed = ok,
        CMD_SUCCESS = ok,
    }

    [Serializable]
    public enum AdjustMode
    {
        // Fields
        CommonMode = 0,
        HighMode = 1
    }

    public enum AreaCoefsOperateType
    {
        // Fields
        HWCaclCoefsAver = 0,
        SetAdjustMatrix = 1,
        SetAreaCoefs = 2
    }

    public enum AudioControlMode
    {
        HDMI = 0,
        External = 1,

        // Names and codes that the protocol parser (240) reads and writes.
        NONE = 0xFF,
    }

    public enum AudioFrequencyMode
    {
        F_96KHZ = 0,
        F_48KHZ = 1,

        // Names and codes that the protocol parser (240) reads and writes.
        Fre96000 = 0,
        Fre48000 = 1,
    }

    [Serializable]
    public enum AutoAdjustFreqConfigMode
    {
        // Fields
        Addr_1B00And0200 = 2,
        Addr_1B00 = 0,
        Addr_0200 = 1,
        // Name the ICN2065 chip part (210) gives its refresh-rate table; no code for it was found, so it is numbered apart (0x2100 block).
        Global = 0x2100,
        UnKnow = 255,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        AllCurrentField = 0x10,
        // Name the FM6565CE chip part (039) uses: its refresh-rate parameters go to the special group (0x1B00).
        FM6555_SpecialGrp = Addr_1B00,
        // Name the SCL8080 chip part (081) uses (one register value per colour); no code for it was found, so it is numbered apart.
        AutoAdjustFreqConfig_Color = 0x11,
        // Name the MBI5850 chip part (123) uses; no code for it was found, so it is numbered apart.
        GRB5上下调整 = 0x12,
        // Name the ICND2169 chip part (347) gives the same 16-block table at 0x2D000000 as 210's.
        AutoAdjustRefreshRateConfig = Global,
        // Mode the ICND2165 (311, after the ICND2168 of 222) refresh-rate parameters use; no code for it in the tree (0x3200 block).
        ByAllFreqParam = 0x3200,
    }

    [Serializable]
    public enum AutoAdjustFreqType
    {
        // Fields
        Freq_50HZ = 0xc0,
        Freq_60HZ = 0xc1,
        Freq_75HZ = 0xc2,
        Freq_120HZ = 0xc3,
        Freq_48HZ = 0xc4,
        Freq_30HZ = 0xc5,
        Freq_85HZ = 0xc6,
        Freq_100HZ = 0xc7,
        Freq_24HZ = 200,
        Freq_72HZ = 0xc9,
        Freq_25HZ = 0xca,
        Freq_240HZ = 0xcb
    }

    [Serializable]
    public enum BaudRateType
    {
        // Fields
        BT_115200bps = 0,
        BT_57600bps = 1,
        BT_38400bps = 2,
        BT_19200bps = 3,
        BT_9600bps = 4,
        BT_4800bps = 5,
        BT_2400bps = 6,
        BT_1200bps = 7,
        BT_Reserved = 8,
        // Second name used by the monitor part (375).
        BaudRate_9600 = BT_9600bps,
        // Names the light-sensor readers of 025 use
        BR_9600 = BT_9600bps,
        Baudrate_9600 = BT_9600bps,
        // The 600 baud the monitor light-sensor reader (405) sets; the tree gives no code for it (PLACEHOLDER, 0x3E00 block:
        // written as one byte, 0x09, the first code after BT_Reserved, so it is no real baud code).
        OutDeviceBaud_600 = 0x3E09,
    }

    public enum BurrnPackType
    {
        // Fields
        MCU = 0,
        FPGA = 1,
        FontLib = 2,
        GammaTable = 3,
        FunctionTable = 4,
        OTHER = 5,

        // Names and codes that the protocol parser (240) reads and writes.
        BPK_MCU = 0,
        BPK_FPGA = 1,
        // Names the burned-package reader (160) uses for the same packages.
        MCUPack = MCU,
        FPGAPack = FPGA,
        FontLibPack = FontLib,
        GammaTablePack = GammaTable,
        FunctionTablePack = FunctionTable,
        Function = FunctionTable,
        Other = OTHER,
        // The reader's receiving-card font library and software table; no codes for them in the tree, numbered apart.
        ScanBoardFontLibPack = 0x1600,
        SoftWareTable = 0x1601,
    }

    [Serializable]
    public enum CalibrationModeType
    {
        // Fields
        Light = 0,
        Chroma = 1,
        Unknown = 255
    }

    [Serializable]
    public enum CardType
    {
        // Fields
        FunctionCard_1 = 1,
        FunctionCard_10 = 10,
        FunctionCard_11 = 11,
        FunctionCard_12 = 12,
        FunctionCard_13 = 13,
        FunctionCard_14 = 14,
        FunctionCard_15 = 15,
        FunctionCard_2 = 2,
        FunctionCard_3 = 3,
        FunctionCard_4 = 4,
        FunctionCard_5 = 5,
        FunctionCard_6 = 6,
        FunctionCard_7 = 7,
        FunctionCard_8 = 8,
        FunctionCard_9 = 9,
        Scanner_Card = 0,
        // Names the screen-config accessors (025) use: the receiving card (scanner card); no card has no code in the tree (numbered apart)
        SCANBOARD = Scanner_Card,
        ScanBoard = Scanner_Card,
        CT_SCANBOARD = Scanner_Card,
        NO_CARD = 0x2000,
    }

    public enum ChipCfgCurrentRange
    {
        // Fields
        CurrentRange1 = 0,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        max12Percent = 0x1E00,
        CurrentRange2 = 1,
        // The DP3368 auto-set default (121); no code for it in the tree (numbered apart).
        Mode_100 = 0x1F00,
        // Name the HX8864 chip part (130) uses for the normal range (as the chip tool chain's).
        Normal = ChipCfgCurrentRangeNormal,
        // Name the ICN2065 chip part (210) uses for the normal range (the tool chain's default above).
        NormalCurrentRange = ChipCfgCurrentRangeNormal,
        // The CFD555B auto-set default (134); no code for it in the tree (numbered apart).
        STANDARD_20mA = 0x1F01,
        // The chip tool chain's (387) default; no code for it was found, so it is numbered apart (0x3870 block).
        ChipCfgCurrentRangeNormal = 0x3870,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        C3_2mA = 0x10,
        CurrentRange_5MA = 0x11,
        // The SCL8060 current ranges the common calculators (063) name (0.5-5 mA and 5-30 mA).
        Range_low = CurrentRange1,
        // Name the AXS6018 wizard (096) uses for the low range.
        LowRange = CurrentRange1,
        Range_high = CurrentRange2,
        // Name the SM16259 chip part (033) uses for the default range, the first one.
        RangeDefault = CurrentRange1,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree.
        Current_32mA = 0x12,
        // Second name the SCL8080 chip part (081) uses for the high current range.
        HighCurrent = CurrentRange2,
        // Name the MBI5850 chip part (123) uses; no code for it was found, so it is numbered apart.
        ChipCurrentRange_30_60_120 = 0x13,
        // Name the SCL8081 chip part (280) uses for the first (code 0) range.
        ccr_Zero = CurrentRange1,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        FullRange = 0x1500,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree.
        Mode_20us = 0x14,
        // Name the DP3246 common-project chip part (054) uses; no code for it was found, so it is numbered apart.
        CurrentAll = 0x1200,
        // Name the FM6047 chip part (143) uses; no code for it was found, so it is numbered apart.
        CurrentRising = 0x1201,
        // Name the CNS7153 chip part (043) uses for the high current range.
        HighRange = CurrentRange2,
        // Name the NT27052 chip part (127) uses; no code for it was found, so it is numbered apart.
        CurrentRange120 = 0x1B00,
        // Name the CFD304 chip part (385) uses; no code for it was found, so it is numbered apart.
        Cfg_15CH = 0x1B01,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        QJ_NEGATIVE_CURRENT = 0x1A00,
        // The range the MY9758 wizard (206) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        _50mA = 0x2000,
        // The range the ICND1065L wizard (162) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        _7mA = 0x2001,
        // Name the LS9952 chip part (314) uses for the first current range.
        RANGE_ONE = CurrentRange1,
        // Name the LS9903 chip part (111) uses (7.5 mA); no code for it was found, so it is numbered apart (0x2D00 block).
        Range_7_5mA = 0x2D00,
        // Name the LS9932 chip part (078) uses for the standard (first) current range.
        StandardCurrent_0 = CurrentRange1,
        // The MBI5264 plug-in's (371) current range; no code in the tree, numbered apart (0x2200 block).
        Blue = 0x2200,
        // Names the HS3257 chip part (310) uses; no code for it in the tree (0x3200 block).
        NINE_STAGE_100_PERCNET = 0x3200,
        // The MBI5251 chip part's (285) current range; no code for it in the tree (0x2F00 block).
        Max2700 = 0x2F00,
        // Name the SM16380SH chip part (289) uses for the default range.
        Default = RangeDefault,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        CFG_205_7 = 0x3300,
        // Name the SM16369 plug-in (363) uses for the low range.
        Low = CurrentRange1,
        // Name the DP3369S chip part (372) uses for the normal current range.
        NormalMode = ChipCfgCurrentRangeNormal,
        // Name the CNS7263 chip part (290) uses for the low range.
        Current_Range_Low = CurrentRange1,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        Current100percent = 0x3301,
        // Name the GALVITRA2200 chip part (284) uses for the lowest current range.
        Min = CurrentRange1,
        // Name the LS9956 chip part (224) uses for the first (1x) current range.
        ChipCfgCurrentRange1X = CurrentRange1,
        // Name the CFD465A chip part (317) uses; no code for it in the tree (numbered apart, 0x3240 block).
        CurrentRange_1x = 0x3240,
        // The LS9001 plug-in's (089) current range; no code for it in the tree (0x3700 block).
        Ten = 0x3705,
        // The current range the HG2248 chip part (185) sets; no code for it in the tree (0x3900 block).
        AC = 0x3902,
        // The 15 mA range the ICND2168 chip part (222) sets; no code for it in the tree (0x3900 block).
        CFG_FIFTEENMILLIAMPERE = 0x3912,
        // The range the LS9928 chip part (256) sets; no code for it in the tree (0x3900 block).
        ChipCfgCurrentRange7180 = 0x391C,
        // The setting the CFD325A chip part (277) gives; no code for it in the tree (0x3900 block).
        MinusSixtyToSixtyFiveDegreeCentigrade = 0x3926,
        // The LS9917 auto-set default (333); no code for it in the tree (0x3A00 block).
        CURRENT_RANGE_40 = 0x3A00,
        // The XM10480G auto-set's (151) medium current range; no code in the tree (0x3700 block).
        Medium = 0x3728,
        // The XM11202G auto-set's (147) lowest 2x current range; no code in the tree (0x3700 block).
        XM11202G_2X_LOWEST = 0x372F,
        // Name the TL3102UD chip part (323) uses for the low current range.
        LOW_CURRENT = CurrentRange1,
        // Name the MBI5762A chip part (366) uses for the first range.
        CurrentRange = CurrentRange1,
        // Name the ICND1068 chip part (306) uses for the normal range.
        CurrentRange_Normal = ChipCfgCurrentRangeNormal,
        // The 30 mA range the MBI5268 chip part (308) sets; no code for it in the tree (0x3900 block).
        ChipCfgCurrentRange30mA = 0x394C,
        // Name the HX8128 chip part (390) uses for the low (small) current range.
        Small = CurrentRange1,
        // The 30-60 mA range the ICN2260mini chip part (261) sets; no code for it in the tree (0x3900 block).
        CURRENT_RANGE_30_60MA = 0x395E,
        // The ICND3069 auto-set default (329, the middle range); no code for it in the tree (0x3A00 block).
        Mid = 0x3A01,
        // The MBI5759B auto-set default (219); no code for it in the tree (0x3C80 block).
        Current_Range_30mA = 0x3C80,
        // The MBI5253NewB auto-set default (356); no code for it in the tree (0x3C80 block).
        HighCurrentRange = 0x3C81,
        // The DP5125H auto-set current range; no code for it in the tree (0x3D00 block).
        Current_10mA = 0x3D0C,
    }

    [Serializable]
    public enum ChipCfgCurrentRisingTime
    {
        // Fields
        CurrentRising1 = 0,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        hour003 = 0x1E00,
        CurrentRising2 = 1,
        CurrentRising3 = 2,
        CurrentRising4 = 3,
        // The DP3368 auto-set default (121); no code for it in the tree (numbered apart).
        Mode_250 = 0x1F00,
        // Name the HX8864 chip part (130) uses for the first rising time.
        First = CurrentRising1,
        // Name the ICN2065 chip part (210) uses for the 200 ns rising time.
        Time_200ns = T200ns,
        // The CFD555B auto-set default (134); no code for it in the tree (numbered apart).
        LINEAR_5ns = 0x1F01,
        // The SM16017DS auto-set default (136); no code for it in the tree (numbered apart).
        T1_Us = 0x1F02,
        // The chip tool chain's (387) default; no code for it was found, so it is numbered apart (0x3870 block).
        ChipCfgCurrentRisingTimeNormal = 0x3870,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Intensity = 0x10,
        R450ns = 0x11,
        Type_100ns = 0x12,
        CurrentRisingTime_15US = 0x13,
        // The SCL8060 rising times the common calculators (063) name, in the order of the codes above.
        Time_20525ns = CurrentRising1,
        Time_10525ns = CurrentRising2,
        Time_7875ns = CurrentRising3,
        Time_6525ns = CurrentRising4,
        // Name the SM16259 chip part (033) uses for the first rising time.
        RisingTime0 = CurrentRising1,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree.
        Chip_RTime_1e = 0x14,
        // Name the SCL8080 chip part (081) uses; no code for it was found, so it is numbered apart.
        Time_60ns = 0x15,
        // Name the AXS6018 wizard (096) uses; no code for it was found in the tree, so it is numbered apart.
        Time40ns = 0x2C00,
        // Name the MBI5850 chip part (123) uses; no code for it was found, so it is numbered apart.
        ChipCurrentRisingTime280 = 0x16,
        // Name the SCL8081 chip part (280) uses for the 100 ns rising time.
        ccrt_100ns = Type_100ns,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        T200ns = 0x1500,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree.
        Mode_20ns = 0x17,
        // Name the DP3246 common-project chip part (054) uses; no code for it was found, so it is numbered apart.
        CurrentTimeEnhanced = 0x1200,
        // Name the FM6047 chip part (143) uses; no code for it was found, so it is numbered apart.
        EarlyRise = 0x1201,
        // Name the CNS7153 chip part (043) uses; no code for it was found in the tree, so it is numbered apart.
        HighSpeed = 0x1300,
        // Name the NT27052 chip part (127) uses; no code for it was found, so it is numbered apart.
        ICRise10 = 0x1B00,
        // Name the CFD304 chip part (385) uses; no code for it was found, so it is numbered apart.
        Cfg_300ns = 0x1B01,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        QJ_UNKNOWN_CFG = 0x1A00,
        // The rising time the MY9758 wizard (206) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        N0ns = 0x2000,
        // The rising time the ICND1065L wizard (162) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        _325ns = 0x2001,
        // Name the LS9952 chip part (314) uses; no code for it was found in the tree, so it is numbered apart (0x2D00 block).
        FAST = 0x2D00,
        // Name the LS9903 chip part (111) uses (0.9 us); no code for it was found, so it is numbered apart.
        RisingTime_0_9us = 0x2D01,
        // Name the LS9932 chip part (078) uses for the first rising-time mode.
        Mode1 = CurrentRising1,
        // The MBI5264 plug-in's (371) name for the normal rising time.
        Normal = ChipCfgCurrentRisingTimeNormal,
        // Names the HS3257 chip part (310) uses; no code for it in the tree (0x3200 block).
        MODE_1BLACK_SCAN = 0x3200,
        // The SM16380SH chip part's (289) 140 ns rising time; no code for it in the tree (0x2F00 block).
        Time140ns = 0x2F00,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        CCRT_SMOOTH = 0x3201,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        EnhanceDelay125ns = 0x3300,
        // Names the SM16369 plug-in (363) uses; no code in the tree (0x3300 block).
        Middle = 0x3301,
        // Name the DP3369S chip part (372) uses for the second rising-time stage.
        SocondStage = CurrentRising2,
        // The CNS7263 chip part's (290) stronger rising; no code for it in the tree (0x2F00 block).
        More_Increase_Force = 0x2F01,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        CurentRising5nS = 0x3302,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        Advance1Timer = 0x2E10,
        // Name the LS9956 chip part (224) uses for the 200 ns rising time.
        ChipCfgCurrentRising200ns = T200ns,
        // Name the CFD465A chip part (317) uses for the 1 us rising time.
        RisingTime_1_u = T1_Us,
        // The rising time the HG2248 chip part (185) sets; no code for it in the tree (0x3900 block).
        TimeContain = 0x3901,
        // The 125 ns rising time the ICND2168 chip part (222) sets; no code for it in the tree (0x3900 block).
        CFG_CURRENT_RISING_125ns = 0x3911,
        // Name the LS9928 chip part (256) uses for the default rising time.
        ChipCfgCurrentRisingTimeSettingDefault = ChipCfgCurrentRisingTimeNormal,
        // The setting the CFD325A chip part (277) gives; no code for it in the tree (0x3900 block).
        OEOpenTimeThreeEightOfOneRefreshCycle = 0x3925,
        // The LS9917 auto-set default (333); no code for it in the tree (0x3A00 block).
        RISING_TIME_20 = 0x3A00,
        // The XM10480G auto-set's (151) current rising time (charging wait of 3 clocks); no code in the tree (0x3700 block).
        WaitChargingClk3 = 0x3727,
        // The XM11202G auto-set's (147) current delay time (scan 1); no code in the tree (0x3700 block).
        CFG_CURR_DELAYTIME_SCAN_1 = 0x372E,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        SAMLL = 0x3A01,
        // Name the MBI5762A chip part (366) uses for the first rising time.
        CurrentRisingTime = CurrentRising1,
        // The rising time the SM16169SH chip part (296) sets; no code for it in the tree (0x3900 block).
        CurrRiseTime = 0x3937,
        // The rising time the ICND1068 chip part (306) sets; no code for it in the tree (0x3900 block).
        CurrentRisingTime_High = 0x3943,
        // The rising time the MBI5268 chip part (308) sets; no code for it in the tree (0x3900 block).
        ChipCfgCurrentRisingTime00ns = 0x394B,
        // The HX8128 auto-set default (390); no code for it in the tree (0x3A00 block).
        DriverTypeRisingTime = 0x3A02,
        // The 500 ns rising time the ICN2260mini chip part (261) sets; no code for it in the tree (0x3900 block).
        CURRENT_RISING_TIME_500NS = 0x395D,
        // Name the LS9004 chip part (395) uses for the first rising time.
        T1 = CurrentRising1,
        // The ICND3069 auto-set default (329); no code for it in the tree (0x3A00 block).
        Dot7Ts = 0x3A03,
        // The MBI5759B auto-set default (219); no code for it in the tree (0x3C80 block).
        Current_Rising_Time_50ns = 0x3C80,
        // The MBI5253NewB auto-set default (356); no code for it in the tree (0x3C80 block).
        SsnipCurrentTime6 = 0x3C81,
        // Name the DP5125H chip part (069) uses.
        Fast = FAST,
    }

    [Serializable]
    public enum ChipOperatingMode
    {
        // Fields
        Gray10BitMode = 80,
        Mbi5042GrayEnhanced = 5,
        // The ICN2065 auto-set default (210); no code for it was found, so it is numbered apart (0x2100 block).
        Default = 0x2100,
        Unknown = 255,
        // The HX8864 auto-set default (130); no code for it in the tree (numbered apart).
        ModeMatrix = 0x1F00,
        // The CFD555B auto-set default (134); no code for it in the tree (numbered apart).
        LCT_TILE_509x_OPERATING_MODE = 0x1F01,
        // The chip tool chain's (387) default mode; no code for it was found, so it is numbered apart (0x3870 block).
        OperatingMode = 0x3870,
        // Register modes of the MBI5043/5045/5041B/A043 configs (350); no code for them was found, so they are numbered
        // apart from the byte codes above.
        Normal = 0x100,
        Priority = 0x101,
        Street = 0x102,
        Theater = 0x103,
        // Second name 119 (Nova.DMLayer.Object) uses.
        Invalid = Unknown,
        // Name the AXS6018 wizard (096) uses.
        InValid = Unknown,
        // Name the SM16259 chip part (033) sets to leave the mode as it is; no code for it was found in the tree.
        NotModify = 0x104,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree.
        Digital = 0x105,
        // Name the SCL8080 chip part (081) uses; no code for it was found, so it is numbered apart.
        No = 0x106,
        // Name the MBI5850 chip part (123) uses; no code for it was found, so it is numbered apart.
        ConstantCurrOneErr = 0x107,
        // Names the scanner capabilities (179) use for the mode in which the gray depth follows the GCLK count per refresh
        // (the same code in each file); no code for it was found in the tree.
        M20_800MHzMaxPixelPerPort = 0x108,
        COLOR_DIMMING = M20_800MHzMaxPixelPerPort,
        // Name the SCL8081 chip part (280) uses; no code for it was found in the tree.
        InitialValue = 0x109,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        ChipOperatingMode_11 = 0x1500,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree.
        LowPower = 0x10A,
        // Name the DP3246 common-project chip part (054) uses; no code for it was found, so it is numbered apart.
        Mode2 = 0x1200,
        // Name the FM6047 chip part (143) uses; no code for it was found, so it is numbered apart.
        FM6047 = 0x1201,
        // Name the CNS7153 chip part (043) uses for the black screen set while configuring; no code for it was found, so it is numbered apart.
        BlankScreenMode = 0x1300,
        // Name the NT27052 chip part (127) uses; no code for it was found, so it is numbered apart.
        PerfectType1 = 0x1B00,
        // Name the CFD304 chip part (385) uses; no code for it was found, so it is numbered apart.
        CFD304_MODE3 = 0x1B01,
        // The mode the MY9758 wizard (206) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        ScanMode = 0x2000,
        // The mode the ICND1065L wizard (162) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        Load = 0x2001,
        // Name the LS9952 chip part (314) uses; no code for it was found in the tree, so it is numbered apart (0x2D00 block).
        RESERVED = 0x2D00,
        // Name the LS9903 chip part (111) uses (as MBI5152's defaults); no code for it was found, so it is numbered apart.
        ExitSleep = 0x2D01,
        // The MBI5264 plug-in's (371) name for the normal mode.
        NormalOperatingMode = Normal,
        // Names the HS3257 chip part (310) uses.
        UNKNOWN = Unknown,
        // The CX5720 auto-set default (236, display and maintenance); no code for it in the tree (numbered apart, 0x2900 block).
        DisplayAndMaitain = 0x2900,
        // The MBI5251 chip part's (285) automatic operating mode; no code for it in the tree (0x2F00 block).
        AUTO = 0x2F00,
        // Names the ICND2165 chip part (311) uses.
        INVALID = Unknown,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        StandardRefresh = 0x3300,
        // Names the SM16369 plug-in (363) uses; no code in the tree (0x3300 block).
        None = 0x3301,
        // The DP3369S auto-set default (372, RGBV with four channels); no code for it in the tree (0x2500 block).
        DP3369S_RGBV4 = 0x2500,
        // The CNS7263 chip part's (290) above-low-gray driving mode; no code for it in the tree (0x2F00 block).
        DriverAboveLowGray = 0x2F01,
        // Name the GALVITRA2200 chip part (284) uses; no code in the tree (0x2E10 block).
        NONEIC = 0x2E10,
        // Name the LS9956 chip part (224) uses for no (invalid) operating mode.
        ChipOperatingModeInvalid = Unknown,
        // Name the HG2248 chip part (185) uses for the automatic operating mode.
        AutoSet = AUTO,
        // The sleep-control mode the ICND2168 chip part (222) sets; no code for it in the tree (0x3900 block).
        CONTOL_SLEEP_MODE = 0x3910,
        // Name the LS9928 chip part (256) uses for the normal operating mode.
        ChipOperatingNormal = Normal,
        // Name the CFD325A chip part (277) uses for the normal operating mode.
        Normal_Mode = Normal,
        // The LS9917 auto-set default (333); no code for it in the tree (0x3A00 block).
        OPER_9800_F1 = 0x3A00,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        MBI5037RGBEx = 0x3A01,
        // The MBI5762A auto-set default (366); no code for it in the tree (0x3A00 block).
        SimplexMode = 0x3A02,
        // The operating mode the SM16289 chip part (263) sets; no code for it in the tree (0x3900 block).
        DecodeAndControl = 0x392D,
        // The operating mode the SM16169SH chip part (296) sets; no code for it in the tree (0x3900 block).
        SlaveMemoryControl = 0x3936,
        // Name the ICND1068 chip part (306) uses for the mode left as it is.
        NonSet = NotModify,
        // The operating mode the MBI5268 chip part (308) sets; no code for it in the tree (0x3900 block).
        OperatingModeMax = 0x394A,
        // The HX8128 auto-set default (390); no code for it in the tree (0x3A00 block).
        Trigger3Wire_GCLK_R = 0x3A03,
        // The ICND3069 auto-set default (329); no code for it in the tree (0x3A00 block).
        Mbi5158 = 0x3A04,
        // Name the MBI5253NewB chip part (356) uses for the default mode.
        default_chip = Default,
    }

    [Serializable]
    public enum CodeTypes
    {
        // Fields
        replyRead = 1,
        replyWrite = 3,
        requestRead = 0,
        requestWrite = 2
    }

    [Serializable]
    public enum CoefType
    {
        // Fields
        bluewhite = 3,
        ChipLowlum = 6,
        common = 1,
        DarkLine = 5,
        lowlum = 2,
        MultiLayer = 4,
        SelfAdaption = 7,
        TBSLowlum = 8,

        // Names and codes that the protocol parser (240) reads and writes.
        MultiLayer_OE = 9,

        // Used by the correction transactor (075): the second bright layer, and sub-pixel coefficients.
        Bright2 = 10,
        SubPixel = 11,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        IntensityCorrectCoef = 0x10,
        // The correction UI (275): full-grey-scale (dynamic) coefficients, the low-grey correction switch types and
        // solidify commands of its online correction, chroma, accurate-compensation and whole-screen coefficients;
        // no code for them in the tree, so they are numbered apart (0x4300 block).
        DynamicData = 0x4301,
        TworTime = 0x4302,
        FullScreenLowLumBrightLine = 0x4303,
        Solid = 0x4304,
        Newlinecoefficient = 0x4305,
        NewLineCoefficientSolidFlash = 0x4306,
        Chroma = 0x4307,
        AccComp = 0x4308,
        COEFTYPE_WHOLE = 0x4309,
        YAdjFactor = 0x430A,
        // The micro coefficients the correction UI (275) saves to SPI or IIC flash; no code in the tree (numbered apart).
        Mirco = 0x4325,
    }

    [Serializable]
    public enum CoefficientSourceType
    {
        // Fields
        ModuleFlash = 1,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        FirmwareCoef = 0x1E00,
        ScanBoardFlash = 0,
        // The ICN2065 auto-set default (210); no code for it was found, so it is numbered apart (0x2100 block).
        CoefficientSourceTypeReserved = 0x2100,
        Unknown = 0xff,
        // Name the DP3368 auto-set (121) uses for coefficients from a local file.
        SourceLocal = Local,
        // The HX8864 auto-set default (130); no code for it in the tree (numbered apart).
        YuGuang = 0x1F00,
        // The CFD555B auto-set default (134, coefficients from the registers); no code for it in the tree (numbered apart).
        REGISTERS = 0x1F01,
        // The SM16017DS auto-set default (136, generated automatically); no code for it in the tree (numbered apart).
        AUTOMATION_GENERATE = 0x1F02,
        // The chip tool chain's (387) default source; no code for it was found, so it is numbered apart (0x3870 block).
        READ_FROM_BOX = 0x3870,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Local = 0x10,
        NoCorrectionTable = 0x11,
        // Name the SM16259 chip part (033) uses for coefficients from a local file.
        File = Local,
        // Name the ICND2100 chip part (266) uses; no code for it was found in the tree.
        FromDeveloper = 0x13,
        // Name the SCL8080 chip part (081) uses; no code for it was found, so it is numbered apart.
        UseOther = 0x12,
        // Second name the MBI5850 chip part (123) uses for coefficients from a local file.
        FromFile = Local,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        Internal = 0x1500,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree, so it takes the next free code.
        Original = 0x14,
        // Name the DP3246 common-project chip part (054) uses; no code for it was found, so it is numbered apart.
        RAM = 0x1200,
        // Name the FM6047 chip part (143) uses; no code for it was found, so it is numbered apart.
        FromChip = 0x1201,
        // Name the CNS7153 chip part (043) uses; no code for it was found in the tree, so it is numbered apart.
        FromSystem = 0x1300,
        // Name the NT27052 chip part (127) uses (coefficients from the sending PC); no code for it was found, so it is numbered apart.
        SenderPC = 0x1B00,
        // Name the CFD304 chip part (385) uses: a second name (coefficients from inside the chip).
        ChipInside = FromChip,
        // Name the AXS6018 wizard (096) uses for coefficients kept in the module (its flash).
        InModule = ModuleFlash,
        // Names the HX8932 plug-in (349) uses; the tree gives no code for them, so they are numbered apart (0x1A00 block).
        COEFFICIENT_SOURCE_USER = 0x1A00,
        // Name the MY9758 wizard (206) uses for coefficients the scanning card keeps itself.
        scannerSelf = ScanBoardFlash,
        // Name the ICND1065L wizard (162) uses for coefficients from the chip.
        Chip = FromChip,
        // Name the LS9952 chip part (314) uses; no code for it was found in the tree, so it is numbered apart (0x2D00 block).
        CSST_MEMBLOCK = 0x2D00,
        // Name the LS9932 chip part (078) uses; no code for it was found, so it is numbered apart.
        DEFAULT = 0x2D01,
        // The MBI5264 plug-in's (371) coefficient source; no code in the tree, numbered apart (0x2200 block).
        Calibration = 0x2200,
        // Names the HS3257 chip part (310) uses for the coefficient file.
        BIN_FILE_PATH_NAME = Local,
        // Name the CX5720 chip part (236) uses for coefficients from a local file.
        FileCoefficient = Local,
        // Name the SM16380SH chip part (289) uses for the coefficients kept in the hardware (the scan board's flash).
        UseHardwareCoefficient = ScanBoardFlash,
        // Names the ICND2165 chip part (311) uses for the coefficients inside the chip.
        CST_2165_INNER = FromChip,
        // Names the FM6373C plug-in (355) uses; no code in the tree (0x3300 block).
        FromICoefRegister = 0x3300,
        // Name the DP3369S chip part (372) uses for the module's own coefficients.
        MODULE_COEF = ModuleFlash,
        // Name the CNS7263 chip part (290) uses for the coefficients from a file.
        CoefByFile = File,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        None = 0x3301,
        // Name the GALVITRA2200 chip part (284) uses for coefficients kept in the scan board's flash.
        Flash = ScanBoardFlash,
        // The LS9956 auto-set default (224); no code for it in the tree (0x2910 block).
        Normal = 0x2911,
        // Name the ICND2168 chip part (222) uses for coefficients held in the chip (as its ICND2165 sibling's CST_2165_INNER).
        COEFSOURCETYPE_INSIDE = FromChip,
        // Name the LS9928 chip part (256) uses for the default coefficient source.
        CoefficientDefault = DEFAULT,
        // The third-party source the CFD325A chip part (277) sets; no code for it in the tree (0x3900 block).
        THIRD_PART = 0x3924,
        // The LS9001 plug-in's (089) coefficient source; no code for it in the tree (0x3700 block).
        External = 0x3703,
        // Names the LS9917 chip part (333) uses for coefficients from the configuration file.
        USER_CFIG_FILE = Local,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        Analysis = 0x3A00,
        // The MBI5762A auto-set default (366); no code for it in the tree (0x3A00 block).
        TableRandomSmooth = 0x3A01,
        // Name the SM16169SH chip part (296) uses for generated coefficients.
        CoefGenerated = AUTOMATION_GENERATE,
        // The coefficient source the MBI5268 chip part (308) sets (flash); no code for it in the tree (0x3900 block).
        CoefficientSourceType_FlashCoe = 0x3949,
        // The HX8128 auto-set default (390, coefficients from the set code); no code for it in the tree (0x3A00 block).
        SetCode = 0x3A02,
        // The coefficient source the ICN2260mini chip part (261) sets; no code for it in the tree (0x3900 block).
        Coefficient = 0x395B,
        // The LS9004 auto-set default (395); no code for it in the tree (0x3A00 block).
        ManuallySet = 0x3A03,
        // The MBI5759B auto-set default (219, hand-set coefficients); no code for it in the tree (0x3C80 block).
        MANUAL = 0x3C80,
        // The MBI5253NewB auto-set default (356, sensor coefficients); no code for it in the tree (0x3C80 block).
        V_SensorCoefficient = 0x3C81,
    }

    public enum CommonIrCabinetType
    {
        // Fields
        FourDoor = 1,
        // Name the MBI5756 smart setting (103) uses; no code for it was found, so it is numbered apart.
        CommonIrCabinetOpen = 0x1E00,
        None = 0,
        // Name the DP3368 chip part (121) uses for common irregular cabinets switched off.
        ClosedComIrMode = None,
        // Name the HX8864 chip part (130) uses.
        Off = None,
        // Name the ICN2065 chip part (210) uses for a cabinet that is not a common irregular one.
        CommonIrCabinetOff = None,
        ThreeDoor = 2,
        // Cabinet kinds the hub part (350) uses; the table keeps the type in a nibble, so these take the
        // next free codes below 16 (none was found in the tree).
        Common_Ir_Direct_Cabinet = 3,
        Common_Ir_Desdending_Cabinet = 4,
        Ir0CommonIrCabinet = 5,
        // Names the common calculators (063) use; the type is kept in a nibble and no code was found,
        // so they take the next free codes below 16.
        COMMON_IRCABTYPE_NONE = None,
        Regular = 6,
        // Dual- and four-drive cabinets the CFD8385 chip part (324) divides its shift count for; no code for them
        // was found in the tree, so they are numbered apart (0x1700 block).
        双驱 = 0x1700,
        四驱 = 0x1701,
        Z_LayerProgressive = 7,
        Z_LayerProgressiveAllReversal = 8,
        COMMON_IRCABTYPE_SYMMETRICAL = 9,
        COMMON_IRCABTYPE_NEW_SYMMETRICAL = 10,
        // Common irregular cabinet types A and B (131's receiving-card upload); no code was found,
        // so they take the next free codes below 16.
        common_TypeA = 11,
        common_TypeB = 12,
        // Name the SM16259 chip part (033) uses for a regular (not irregular) cabinet.
        Normal = None,
        // Name the point-detect part (379) uses for a plain (not a common irregular) cabinet or none.
        CommonCabinetOrNoCabinet = None,
        // Second name the SCL8080 chip part (081) uses for a cabinet that is not a common irregular one.
        UnCommonIrCabinet = None,
        // Second name the MBI5850 chip part (123) uses for a cabinet that is not a common irregular one.
        NormalMode = None,
        // Name the SCL8081 chip part (280) uses for a cabinet that belongs to no common irregular type.
        NotBelongTo = None,
        // The CFD455C auto-set default (064); no code for it in the tree (numbered apart).
        Sfig = 0x1500,
        // Name the TBS5266B chip part (282) uses for a regular cabinet.
        NormalModel = None,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        NORMAL = None,
        // Name the FM6047 chip part (143) uses: a second name (no common irregular cabinet).
        NullComm = None,
        // Name the CNS7153 chip part (043) uses for a cabinet that allows no common irregular type.
        IrNotAllowed = None,
        // Name the AXS6018 wizard (096) uses for no irregular cabinet.
        InValid = None,
        // Name the NT27052 chip part (127) uses for a regular (not irregular) cabinet.
        NormalColor = None,
        // Names the HX8932 plug-in (349) uses for existing values.
        ICT_TYPE_NONE = None,
        // Names the hardware-config accessors (025) use; NotSupported is the type that is no common irregular one; no code was found for the others (numbered apart, 0x2000 up)
        NotSupported = None,
        Common = 0x2000,
        CommonIrCabinet = 0x2001,
        CommonIrCabinet3 = 0x2002,
        CommonIrCabinet4 = 0x2003,
        CommonIrCabinetMode_DataGroupNum85 = 0x2004,
        CommonIrRegular = 0x2005,
        CommonIrSmartIr = 0x2006,
        CommonIrcabinetOutputSpecificModel00 = 0x2007,
        Cui_36Group = 0x2008,
        Custom = 0x2009,
        Got_4PhyData4Grp = 0x200A,
        Hole = 0x200B,
        IR_CABINET_TYPE_64Group_TO_32Group = 0x200C,
        IR_CABINET_TYPE_LSPARALLEL = 0x200D,
        IrCabinetMode11 = 0x200E,
        IrCabinetMode12 = 0x200F,
        Irregular = 0x2010,
        LampFlash = 0x2011,
        LampSplice = 0x2012,
        None_1PhyData4Grp = 0x2013,
        Separate = 0x2014,
        TwentyDataGroupMode = 0x2015,
        Waveguide = 0x2016,
        Collect = 0x2017,
        // Name the ICND1065L wizard (162) uses for a cabinet that is not a common irregular one.
        IsNotCommonIrCabinet = None,
        // Name the LS9952 chip part (314) uses for a board with no irregular cabinet.
        RESERVED = None,
        // Name the LS9903 chip part (111) uses for a board with no irregular cabinet.
        Common_Iron_Cabinet_Off = None,
        // Name the LS9932 chip part (078) uses; no code for it was found, so it is numbered apart (0x2D00 block).
        CutOutAre = 0x2D00,
        // Names the HS3257 chip part (310) uses for no common-IR cabinet mode.
        MODE_UNKNOWOK = None,
        // Name the CX5720 chip part (236) uses for a plain (not a common irregular) cabinet.
        NormalScreen = None,
        // Name the FM6373C plug-in (355) gives the no-common-cabinet mode (as InValid).
        CommonIrCabinetTypeInvalid = None,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        Mode1 = 0x3300,
        // Name the GALVITRA2200 chip part (284) uses for a regular cabinet.
        CabinetNormal = None,
        // Name the LS9956 chip part (224) uses for mode 0 (no common irregular cabinet).
        IrCabinet_MODE0 = None,
        // Name the CFD465A chip part (317) uses; no code for it in the tree (numbered apart, 0x3240 block).
        FullColor_1_4_1_4 = 0x3240,
        // Name the ICND2168 chip part (222) uses for no common irregular cabinet.
        COMMONIRCABINET_OFF = None,
        // Name the LS9928 chip part (256) uses for a standard (not common irregular) cabinet.
        StandardIrCabinet = None,
        // Name the CFD325A chip part (277) uses for a normal cabinet.
        Normal_Cabinet = None,
        // Names the LS9917 chip part (333) uses for no big/little-endian (common irregular) cabinet mode.
        C_LITTLE_ENDIAN_MODE = None,
        // The TL3102UD auto-set default (323); no code for it in the tree (0x3A00 block).
        Common16Scan = 0x3A00,
        // Name the MBI5762A chip part (366) uses for common irregular cabinets switched off.
        Disable = None,
        // Name the SM16289 chip part (263) uses for no common irregular cabinet.
        Null = None,
        // Name the SM16169SH chip part (296) uses for no common irregular cabinet.
        CabinetIR_None = None,
        // The cabinet mode the ICND1068 chip part (306) sets; no code for it in the tree (0x3900 block).
        CustomMode = 0x393E,
        // Name the MBI5268 chip part (308) uses for a normal cabinet.
        CommonIrCabinetType_Normal = None,
        // Name the ICN2260mini chip part (261) uses for the double drive.
        Double = 双驱,
        // Names the LS9004 chip part (395) uses for common irregular cabinets switched off.
        Switch_Off = None,
        // The MBI5253NewB auto-set default (356, common cathode); no code for it in the tree (0x3C80 block).
        CommonCathode = 0x3C80,
    }

    [Serializable]
    public enum ControlModeType
    {
        // Fields
        BlackMode = 1,
        LockMode = 2,
        NormalMode = 0,
        Unknown = 0xff,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Stop = 0x10,
    }

    [Serializable]
    public enum CorrectType
    {
        // Fields
        BrightCorrection = 1,
        ChromaCorrection = 0,

        // Names and codes that the protocol parser (240) reads and writes.
        BOTH = 2,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        Dot_Correct = 0x10,
        Dot_Correct_And_Module_Correct = 0x11,
        Online = 0x12,
        // Names the multi-batch pages (291) use: Brightness is the brightness correction; None, NULL and
        // CorrectionNull (no type) go out as type 0, as 240's SetCorrectionOn packs the type into bit 1 of
        // the correction switch, where only 0 and 1 fit: their on writes 0x01 and off 0x00.
        Brightness = BrightCorrection,
        None = 0,
        NULL = None,
        CorrectionNull = None,
        System = 0x14,
        LowBrightnessCorrect = 0x15,
        // Correction switched off, as 025 sets it; no code in the tree (numbered apart)
        Off = 0x2000,
        // Correction types the correction UI (275) names: the special upload correction, pre-correction and direct auto-correction; no code in the tree (numbered apart).
        // (SpecialUploadCorrection goes out as one byte: 0x43, the 0x4300 block's byte.)
        SpecialUploadCorrection = 0x43,
        预矫正 = 0x4327,
        AUTO_COR_DIRECT = 0x4328,
    }

    [Serializable]
    public enum CustomGammaMode
    {
        // Fields
        GammaA = 1,
        GammaB = 2,
        Original = 0
    }

    [Serializable]
    public enum CustomImageQualityMode
    {
        // Fields
        Soft = 0,
        Strengthen = 1
    }

    [Serializable]
    public enum DVIEncryptType
    {
        // Fields
        DisableEncrypt = 0x49,
        EnableEncrypt = 0x48,
        None = 0xff,

        // Names and codes that the protocol parser (240) reads and writes.
        Plain_Text = 0x48,
        Encryption = 0x8B,
        Unknown = 0xFF,
        DataBridge_Hong_Kong_Gigabit = 0x48,
        Fei_SPATENT_Hong_Kong = 0x8B,
        Disable_Encryption = 0x49,
    }

    [Serializable]
    public enum DVIMode_4K
    {
        // Fields
        IndependentlySent = 0xa8,
        SynchronousStitch = 0,

        // Names and codes that the protocol parser (240) reads and writes.
        NoSignal = 0xA8,
        Auto = 0xFF,
        // The video and picture 3D modes the sending-card presenter of 276 filters its inputs by; no codes
        // in the tree (numbered apart).
        视频 = 0x5380,
        图片 = 0x5381,
    }

    [Serializable]
    public enum DataDirectionType
    {
        // Fields
        Horizontal = 0,
        // Name the MBI5756 smart setting (103) uses for left to right.
        DataDirectionFromLeftToRight = Horizontal,
        // Name the MBI5864 chip part (113) uses for data along the rows.
        RowDirect = Horizontal,
        Unknown = 0xff,
        Vertical = 1,
        // Name the DP3368 chip part (121) uses for data running along the rows first.
        HorizontalFirst = Horizontal,
        // Names the SM16017DS chip part (136) uses: level (horizontal) data and data running down-up (vertical).
        Level = Horizontal,
        Type_DOWNUP = Vertical,
        // Name the chip tool chain (387) uses for data running along the rows (the shift count is width / module width).
        DataDirectionType_LFhost = Horizontal,
        // Names the point-detect part (379) uses: data along the rows, so the scan line steps down Y.
        Horzontal = Horizontal,
        Scan_Physical_Num = Horizontal,
        // Name the irregular module editor (191) uses for row-major (left to right, then down) data.
        LeftToRightThenTopToBottomMSBDataFirst = Horizontal,
        // Names the hub part (350) uses; no code for them was found, so they are numbered apart from the codes above.
        DataDirect_X = 0x10,
        UBR = 0x11,
        // Names the common calculators (063) use for the two data directions.
        TopToDownSerial = Vertical,
        LeftToRightSerial = Horizontal,
        // Name the CFD8385 chip part (324) uses for left to right.
        从左到右 = Horizontal,
        // Name the ICN3100 chip part (207) uses for data along the rows (the shift count is width / module width).
        REDCEDING_TO_ENLARGE = Horizontal,
        // Names the ICN2065 chip part (210) uses: its calculator and capability count the modules along the width for both.
        Direction_H = Horizontal,
        PortraitScreen = Horizontal,
        // Second name 119 (Nova.DMLayer.Object) uses.
        Direction_X = DataDirect_X,
        // Names the irregular cabinet editors (313) use; no code for them was found, so they are numbered apart as well.
        YPriorXReverse = 0x12,
        XPriorYReverse = 0x13,
        TopBottomDirection = 0x14,
        LeftRightDirection = 0x15,
        Row = 0x16,
        // Second name the TLC5945 chip part (196) uses.
        HorizontalDataDirecType = Horizontal,
        // Names the SM16259 chip part (033) uses: data start top left and run along X (the shift count is width / module width).
        LeftTopHorizontal = Horizontal,
        // Name the MBI5261 chip part (251) uses: data run along X (the shift count is width / module width).
        X_DIRECTION = Horizontal,
        // Name the AXS6018 wizard (096) uses; no code for it was found in the tree, so it is numbered apart.
        CW = 0x2C00,
        // Name the ICND2152 chip part (392) uses for the Y (vertical) data direction.
        DataDirectionY = Vertical,
        Header2Tail = Horizontal,
        // Name the ICND2100 chip part (266) uses for the unrotated (0 degree) direction.
        Clockwise0 = Horizontal,
        // Second name the ICND2076 chip part (245) uses: its data runs along the rows.
        LeftUp = Horizontal,
        // Second name the SCL8080 chip part (081) uses for data running along the rows.
        Left = Horizontal,
        // Second name the MBI5850 chip part (123) uses.
        HorizontalDirection = Horizontal,
        // Name the SCL8081 chip part (280) uses: data run forward along X (the shift count is width / module width).
        eDataDirectForward = Horizontal,
        // Second name the C8325 chip part (197) uses for the horizontal data direction.
        DataDirectionTypeHorizonal = Horizontal,
        // Name the ICND2150S chip part (208) uses for data running along the cabinet width.
        OneHorizontalGroup = Horizontal,
        // Name the CFD455C chip part (064) uses for data running left to right.
        CHIP_DATA_DIRECTION_LEFT_TO_TIGHT = Horizontal,
        // Name the TBS5266B chip part (282) uses; no code for it was found in the tree, so it takes the next free code.
        LSB = 0x17,
        // Name the MTS01 chip part (331) uses: data enter top left and run along X (the group count is width / module width).
        LeftTop = Horizontal,
        // Second name the AP6111L chip part (016) uses: data run to the right along X (the shift count is width / module width).
        Right = Horizontal,
        // Name the FM6565CE chip part (039) uses: data run along the rows (the shift count is width / module width).
        UP_LINE_LEFT_COLUMN = Horizontal,
        // Second names the MBI5754B (050) and CFD135A (024) chip parts use for data running along the rows (the shift count is width / module width).
        DataDirection_Row = Horizontal,
        Rows = Horizontal,
        // Second name the GS8208 chip part (187) uses: data run along X (the shift count is width / module width).
        DataDirection_Horizental = Horizontal,
        // Names the DP3246 common-project chip part (054) uses: X positive and left-to-right are the horizontal direction; filling dots to the module has no code in the tree, so it is numbered apart.
        X_P = Horizontal,
        DATA_LEFT_RIGHT = Horizontal,
        FILL_DOT_TO_MODULE = 0x1200,
        // Name the FM6047 chip part (143) uses: a second name (data run to the right).
        ToRight = Horizontal,
        // Name the FM6565E chip part (102) uses for data running along X (the shift count is width / module width).
        Hrz = Horizontal,
        // Name the CNS7153 chip part (043) uses for data running along the rows.
        LeftToRight = Horizontal,
        // Name the FM6373 chip part (348) uses for horizontal scan (the shift count is width / module width).
        H_LINE_RETURN = Horizontal,
        // Second names the NT27052 chip part (127) uses: data enter on the left and run along the rows (the shift count is width / module width).
        LeftIn = Horizontal,
        RowFirst = Horizontal,
        // Names the HX8932 plug-in (349) uses for existing values.
        DD_NORMAL = Horizontal,

        // Name the RT5938SS_Com chip part (380) uses for horizontal data output.
        DataHorizontalOutput = Horizontal,
        // Names the MY9758 chip part (206) uses: H is the horizontal direction; its wizard's default HigherLeft has no code in the tree, so it is numbered apart (0x2000 block).
        H = Horizontal,
        HigherLeft = 0x2000,
        // Name the RT5967 calculator (177) uses for the horizontal direction.
        Horizontality = Horizontal,
        // Name the ICND3065 chip part (195) uses for the horizontal direction.
        HORIZONTAL_TABLE = Horizontal,
        // Names the ICND1065L chip part (162) uses: pixels first along the ICs and DataDirectionTypeHor are the horizontal direction (the shift count is width / module width); its wizard's NoReverse has no code in the tree, so it is numbered apart (0x2000 block).
        PixelFirstIC = Horizontal,
        DataDirectionTypeHor = Horizontal,
        NoReverse = 0x2001,
        // Name the UCS8603 calculator (186) uses for the horizontal direction.
        DataHorizontal = Horizontal,
        // Names the LS9952 chip part (314) uses: data entering from the left, horizontal.
        DATA_DIRECTION_LEFT = Horizontal,
        HorizontalDirect = Horizontal,
        // Name the LS9001H chip part (019) uses for horizontal data.
        DataIsHorizontal = Horizontal,
        // Name the LS9903 chip part (111) uses for its default (horizontal) data direction.
        Direct = Horizontal,
        // Name the LS9932 chip part (078) uses for counting modules across the width.
        MODE_0003 = Horizontal,
        // Names the MBI5264 plug-in (371) uses: left to right is the horizontal direction; right to left, which its shift-unit count tells apart from it, has no code in the tree (0x2200 block).
        LeftToRightByUp = LeftToRight,
        RightToLeftByUp = 0x2200,
        // Name the SM16380 chip part (058) uses: data run along X (the shift count is width / module width).
        X_Direction = Horizontal,
        DataLeftToRight = Horizontal, // 347
        // Name the ICND2153S chip part (139) uses for data along the rows (the shift count is width / module width).
        ByRow = Horizontal,
        // Name the TBS3268 chip part (153) uses for data along the rows (the shift count is width / module width).
        RowDirection = Horizontal,
        // The CX5720 auto-set default (236); no code for it in the tree (numbered apart, 0x2900 block).
        DataDirect_224 = 0x2900,
        // Name the MBI5269 chip part (241) uses for data along the rows (the shift count is width / module width).
        HORIZONTAL_NODIRECT = Horizontal,
        // Name the MBI5251 chip part (285) uses for the horizontal data direction.
        DataDirectionHorz = Horizontal,
        // Names the SM16380SH chip part (289) uses for the forward (left to right) data direction.
        DataDirectType_Zheng = Horizontal,
        DataInLeftToRight = Horizontal,
        // Names the ICND2165 chip part (311) uses; no code for it in the tree (0x3200 block).
        HIGH_PRIOR = 0x3200,
        // Name the SM16369 plug-in (363) uses for data running left to right.
        DDT_LeaveToRight = Horizontal,
        // Name the DP3369S calculator (372) uses for data running top to bottom.
        TopToDown = Vertical,
        // Name the LS9937 chip part (201) uses for data along the rows (the shift count is width / module width).
        EDirect_Horizontal = Horizontal,
        // Names the CNS7263 chip part (290) uses for the horizontal direction (its shift count then counts modules across
        // the width, as its CNS7253 and CNS7153 siblings do for the horizontal direction).
        To_Right = Horizontal,
        DriverWayDirectionOfColumn = Horizontal,
        // Name the SM16609 chip part (294) uses for the horizontal direction.
        Horizental = Horizontal,
        // Names the SM16318 chip part (312) uses.
        Landscape = Horizontal,
        // Name the FM6555 plug-in (365) uses for data running along the columns (modules counted over the width).
        DATAINCOL = Horizontal,
        // Name the DP3246 plug-in (393) uses for data along X (modules counted over the width).
        X = Horizontal,
        // Names the UCS5603 plug-in (370) uses; no code in the tree (0x3300 block).
        Positive = 0x3300,
        // Names the GALVITRA2200 chip part (284) uses: its default direction and the direction its shift count counts over the width (as the horizontal one).
        Normal = Horizontal,
        DoubleScan = Horizontal,
        // Names the LS9956 chip part (224) uses: data running top to bottom, and data along the rows (the shift count is width / module width).
        UpToDown = Vertical,
        WHITether = Horizontal,
        // Name the HG2248 chip part (185) uses for its data direction.
        DATA_LEFT = Horizontal,
        // Names the ICND2168 chip part (222) uses for the left-to-right (row) direction.
        DATADIRECT_LEFTTORIGHT = Horizontal,
        LineData = Horizontal,
        // Name the LS9928 chip part (256) uses for the row (shift-left-first) direction.
        ShiftLeftFisrt = Horizontal,
        // Names the CFD325A chip part (277) uses for the row direction.
        RIGHT_TO_LEFT_DIRECTION = Horizontal,
        LeftToRight_TopToBottom = Horizontal,
        // Name the RT5965 chip part (334) uses for data along the rows (modules counted over the width).
        HorizontalCW = Horizontal,
        // Names the LS9917 chip part (333) uses: vertical data (modules counted over the width); its right-to-left default has no code in the tree (0x3A00 block).
        DataDirectionType_Vertical = Vertical,
        MODULETYPE_DATA_RIGHT_TO_LEFT = 0x3A00,
        // Name the TL3102UD chip part (323) uses for left to right.
        Lefttoright = Horizontal,
        // Name the MBI5762A chip part (366) uses for the normal (left to right) order.
        NormalOrder = Horizontal,
        // Names the ICND1065S chip part (368) uses: data by column (modules counted over the width) and left to right.
        ByCol = Horizontal,
        Left2Right = Horizontal,
        // Names the SM16289 chip part (263) uses for the row direction.
        OnlyForward = Horizontal,
        LINE_DIRECTION = Horizontal,
        // Names the SM16169SH chip part (296) uses for the row direction.
        LeftCabinetDataToRightCabinet_RightCabinetOutData = Horizontal,
        ForwardDirection = Horizontal,
        // Names the ICND1068 chip part (306) uses for the row direction.
        DataDirect_Line = Horizontal,
        DataOutHorizontal = Horizontal,
        // Name the MBI5268 chip part (308) uses for the left-to-right direction.
        DataDirectTypeFromLeftToRight = Horizontal,
        // Name the HX8128 chip part (390) uses for left to right.
        DataDirectionLeftToRight = Horizontal,
        // Name the ICN2260mini chip part (261) uses for the row direction.
        LSBWithLeft = Horizontal,
        // Names the ICND3069 chip part (329) uses for left to right (modules counted over the width).
        DDT_LEFT2RIGHT = Horizontal,
        Horizonal = Horizontal,
    }
}
