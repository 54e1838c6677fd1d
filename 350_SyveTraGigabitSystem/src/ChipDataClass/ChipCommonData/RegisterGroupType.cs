namespace SyveTra.GigabitSystem.ChipDataClass.ChipCommonData
{
    /// <summary>
    /// 寄存器发送组类型
    /// </summary>
    public enum RegisterGroupType
    {
        /// <summary>
        /// 第一组
        /// </summary>
        FirstGroup,
        /// <summary>
        /// 第二组 
        /// </summary>
        SecondGroup,
        /// <summary>
        /// 第三组
        /// </summary>
        ThirdGroup,
        /// <summary>
        /// 第四组
        /// </summary>
        FourthGroup,
        /// <summary>
        /// 老芯片的
        /// </summary>
        OldChipDefaultGroup,
        /// <summary>
        /// 特殊组
        /// </summary>
        SpecialGroup,
        // Name the DP3368 chip part (121) uses for its register block at the special group's address (0x1B00/0).
        NormalRegistor = SpecialGroup,
        // Name the HX8864 chip part (130) uses for its register block at the special group's address (0x1B00/0).
        G5 = SpecialGroup,
        // Names the CFD555B chip part (134) uses for its register block at the special group's address (0x1B00/0) and the
        // first group's data at the first group's address (0x200/0x8D).
        SpecialTypeVI = SpecialGroup,
        GeneralTypeII = FirstGroup,
        // Name the chip tool chain (387) uses for the special group (address 0x1B000000).
        Group6_SpecialParams = SpecialGroup,
        // Groups the SM16259 chip part (033) sends as commands (gray enhancement and gray gain).
        GrayEnhanceGroup,
        GrayGainGroup,
        // The group the CS2066 chip part (161) sends its gain registers as (the server converts it by chip type).
        ScannerGroup,
        // Second name the ICND2150S chip part (208) uses for the second group.
        REG_GROUP_SECOND = SecondGroup,
        // Second name the ICN3100 chip part (207) uses for the second group.
        SECOND_GROUP = SecondGroup,
        // Name the ICN2065 chip part (210) uses for its gain registers, sent in the special group (0x1B00/0).
        CurrentGainGroup = SpecialGroup,
        // Name the MBS7752 chip part (216) uses for its register block (0x1B00/0).
        FixedReg = SpecialGroup,
        // Names the CFD855A chip part (253) uses: its special and global data groups go to 0x1B00/0 (the special group),
        // its address-array group, register group 0, to the first group's address 0x200/0x8D.
        特殊数据组 = SpecialGroup,
        全局数据组 = SpecialGroup,
        地址数组组 = FirstGroup,
        // Second name the CFD455C chip part (064) uses.
        FirstRegister = FirstGroup,
        // The MBI5261 chip part's (251) special register group (address 0x1B000000).
        MBI5261SpecialGroup = SpecialGroup,
        // Name the TBS5266B chip part (282) uses for the special register group (its comment: the FF group at SpecialRegisterAddr 0x1B000000).
        FF = SpecialGroup,
        // Second names the MBI5754B (050) and CFD135A (024) chip parts use.
        Special = SpecialGroup,
        FirstType = FirstGroup,
        // Names the CFD8385 chip part (324) uses for the special group (0x1B000000) and the first group.
        SPECIAL_GROUP = SpecialGroup,
        FIRST_GROUP = FirstGroup,
        // Names the MY9758A chip part (332) uses: its scan-parameter group is the second group (0x0200:0xEA), its
        // point-data group the special group (0x1B000000).
        ScanParam = SecondGroup,
        PointData = SpecialGroup,
        // Name the SM16389SF chip part (018) uses for the special group (0x1B000000).
        RT_SpecialGroup = SpecialGroup,
        // Name the ICND2126 chip part (169) uses for the driver IC's first register group (sent at 0x0200/141).
        DriverIcRegister = FirstGroup,
        // Name the GW6816 chip part (104) uses for its gain group (sent at 0x0200/141, the first group).
        instructionRegisterGroup = FirstGroup,
        // Name the MBI5864 chip part (113) uses for its special group (0x1B000000).
        BPAndDCData = SpecialGroup,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        RGT_FIRST_GROUP = FirstGroup,
        // Names the CFD455J chip part (144) uses: its third group is the third group, its sixth group the
        // special group that carries all six groups in one block (its send command says so).
        Gorup3 = ThirdGroup,
        Gorup6 = SpecialGroup,
        // Names the HX8863 chip part (193) uses for the first, second, third and special groups.
        FirstReg = FirstGroup,
        SecondReg = SecondGroup,
        ThirdReg = ThirdGroup,
        SpecialReg = SpecialGroup,
        // Name the HBS1910 chip part (012) uses: it resends the first-group bytes at the first-group address (0x8d).
        ScannerCurrentRigister = FirstGroup,
        // Name the FM6127 chip part (076) uses for the first group.
        First = FirstGroup,
        // Name the FM6565E chip part (102) uses for the special group.
        SpcialRegisterGroup = SpecialGroup,
        // Name the FM6363 chip part (099) uses for the second group (its gain register group).
        GROUP2 = SecondGroup,
        // The fifth group the HX8863 chip part (193) reads at 0x200:0xF5; no code for it was found
        // in the tree, so it is numbered apart.
        FiveReg = 0x1300,
        // Name the CFD304 chip part (385) uses for the special group (address 0x1B000000).
        SpecialGroupReg = SpecialGroup,
        // Names the HX8932 (349) and NT27052 (127) plug-ins use for existing values. AllModeRegisterGroup carries the first group's data to the first group's address.
        SpecialRegisterGroup = SpecialGroup,
        AllModeRegisterGroup = FirstGroup,
        // Name the AXS6018 chip part (096) uses: it sends the first group's data to the first group's address (0x200/0x8d).
        RG_ALL = FirstGroup,
        // Name the CS2033 chip part (154) uses: it sends the first group's data to the first group's address (0x200/0x8D).
        COMMOM = FirstGroup,
        // Name the SM16388 chip part (226) uses for its register block at the special group's address (0x1B00/0).
        CommonParameter = SpecialGroup,
        // Names the RT5938SS_Com chip part (380) uses for the first and second groups.
        RegisterGroup_1st = FirstGroup,
        RegisterGroup_2nd = SecondGroup,
        // The galvanometer-board register groups the colour-gain commands (235) send (axis to the config register,
        // CG to config register 3, GCLK to config register 4, AGCLK to config register 5); no codes in the tree, numbered apart.
        AxisRegister = 0x2350,
        CgRegister = 0x2351,
        GclkRegister = 0x2352,
        AgclkRegister = 0x2353,
        // Names the point-detect part (379) uses for the four register groups.
        FirstGroupRegister = FirstGroup,
        SecondGroupRegister = SecondGroup,
        ThirdGroupRegister = ThirdGroup,
        FourthGroupRegister = FourthGroup,
        // Names the brightness step accessor (025) uses for the register group a gain command writes
        Read_Register_Type1 = FirstGroup,
        Write_Register_Type3 = ThirdGroup,
        Write_Register_Type4 = FourthGroup,
        // Name the MY9758 chip part (206) uses for its gain registers, which it sends as the special group (0x1B000000).
        CurrentGain = SpecialGroup,
        // Name the ICND1065L chip part (162) uses for its whole register block, sent as the special group (0x1B000000).
        Registor = SpecialGroup,
        // Name the DP3230 chip part (166) uses for its driver registers, the first group (sent at 0x0200/141).
        DRIVER_REGISTOR_BASE = FirstGroup,
        // Name the DP3264 chip part (174) uses for its special register block (0x1B000000).
        SpecialGroup1 = SpecialGroup,
        // Name the UCS8603 chip part (186) uses for its first group (sent at 0x0200/0x8D).
        RegisterGroup1 = FirstGroup,
        // The LS9903 chip part's (111) PM-data register group; no code for it was found, so it is numbered apart (0x2D00 block).
        Param_Cal = 0x2D00,
        // The MBI5264 plug-in's (371) group for its gain block, the first-group registers it sends.
        GROUP_ID4_PARA = FirstGroup,
        // Name the SM16380 chip part (058) uses for its register block sent at the special group's address (0x1B00/0).
        Correction = SpecialGroup,
        // Name the DP3153 chip part (088) uses for its special register group (0x1B00).
        SPEICALGROUP = SpecialGroup,
        GROUP_SCREEN_5A5A = SpecialGroup, // 347: the special group's bytes
        // Name the DP3263 chip part (091) uses for its RGBV register block (0x1B00).
        RGV = SpecialGroup,
        // Name the ICND2112 chip part (138) tags its gain command with: the third group's bytes (0x200/0x71), sent as a third-register write.
        eClockRegisterGroup = ThirdGroup,
        // Name the TBS5367 chip part (153) uses for its public register block at the special group's address (0x1B00/0).
        GroupPublic = SpecialGroup,
        // Name the CX5720 chip part (236) uses for its register block at the special group's address (0x1B00/0).
        SpecialRegister = SpecialGroup,
        // Name the MBI5269 chip part (241) uses for its register block at the special group's address (0x1B00/0).
        SpecialGroup_Type = SpecialGroup,
        // Name the TA8028 chip part (242) uses for its gain registers in the first group (address 0x200/0x8D).
        RLRegister = FirstGroup,
        // Name the LD1074 chip part (243) uses for its gain registers in the first group (address 0x200/0x8D).
        ScannerOutput = FirstGroup,
        // Name the DP3265 series chip part (227) uses for its register block at the special group's address (0x1B00/0).
        SpecialRGBGroup = SpecialGroup,
        // Name the MBI5251 chip part (285) uses for the first group.
        FirstGruop = FirstGroup,
        // Name the FM6373C plug-in (355) gives its register block (the special group at 0x1B000000).
        Type_FM6303_6323_6341_7XXX = SpecialGroup,
        // Name the SM16369 plug-in (363) gives its register block (the special group at 0x1B000000).
        ParamaterTable = SpecialGroup,
        // Name the DP3369S chip part (372) uses for its register block sent at the special group's address (0x1B00/0).
        OtherGroup = SpecialGroup,
        // Name the CNS7263 chip part (290) uses for its special group (address 0x1B00).
        Group_LocalController = SpecialGroup,
        // Names the SM16318 chip part (312) uses for its gain block (the special group bytes).
        RGBV = SpecialGroup,
        // Name the HX8964 chip part (316) uses for its register block (the special group bytes).
        OtherRegistor = SpecialGroup,
        // Name the FM6555 plug-in (365) gives its register block (the special group at 0x1B000000).
        GroupArrayRegister = SpecialGroup,
        // Name the GALVITRA2200 chip part (284) uses for the special group.
        SpecailRegisortGroup = SpecialGroup,
        // Name the CFD465A chip part (317) uses for its first register group.
        FIRST = FirstGroup,
        // Names the CFD335B chip part (170) uses: the group at index 2 and its special register group.
        GroupIndex2 = ThirdGroup,
        SpecialRegGroup = SpecialGroup,
        // Name the XM10480G chip part (151) uses for its special register group.
        SpecialGroupRegister = SpecialGroup,
        // The TBS2218's (155) fourteenth register group (its 0x1B00 block); no code in the tree (0x3700 block).
        FourteenGroup = 0x3733,
        // Name the ICND2168 chip part (222) gives the special group it writes at 0x1B00.
        OperationConfigRegisterWR = SpecialGroup,
        // Name the MBI5762A chip part (366) uses for its gain block (the special group at 0x1B00/0).
        GroupGai = SpecialGroup,
        // Name the ICND1065S chip part (368) uses for its serial register block (the special group at 0x1B000000).
        SerialSpecialData = SpecialGroup,
        // Name the SM16169SH chip part (296) gives the special group it writes at 0x1B00.
        SpecialGroupRegistor = SpecialGroup,
        // Name the ICND1068 chip part (306) gives the special group it writes at 0x1B00.
        ColorCoefficient = SpecialGroup,
        // Name the MBI5268 chip part (308) gives the scanner's second register group.
        ScannerSeconderyGroupType = SecondGroup,
        // Name the ICND1065 chip part (381) uses for its register block sent after the current gain (the special group at 0x1B000000).
        AfterCurrentGain = SpecialGroup,
        // Name the HX8128 chip part (390) uses for its register block (the special group at 0x1B00/0).
        RegisterGroup5 = SpecialGroup,
        // Name the MBI5850B chip part (315) gives the special group it writes at 0x1B00.
        MBI579XSpecial = SpecialGroup,
        // Name the ICND3069 chip part (329) uses for its register block (the special group at 0x1B00/0).
        GroupD = SpecialGroup,
        // Name the MBI5759 chip part (265) uses for its gain block (the special group at 0x1B00/0).
        ExtSpecialGroup = SpecialGroup,
        // The group the DP5125H chip part (069) writes its four channel words in at once; no code in the tree (0x3D00 block).
        MultiChipGroup = 0x3D14,
        // Names the display-adjustment part (030) uses: registers 0-15 go with SetConfigRegister (the first group),
        // 16-25 with SetConfigRegisterWrite3 (the third), 50-55 with Write4 (the fourth), page 1 at 0x1B00/0 (the
        // special group); 64-69 (Write5) has no group in the tree (0x58C0 block).
        ScanBoardRegister_0_15 = FirstGroup,
        ScanBoardRegister_16_25 = ThirdGroup,
        ScanBoardRegister_50_55 = FourthGroup,
        AllRegWithPage1 = SpecialGroup,
        ScanBoardRegister_64_69 = 0x58C1,
    }
}
