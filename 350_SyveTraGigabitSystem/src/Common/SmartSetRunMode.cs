namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Ordinary is 0, so an unset run mode reads as Ordinary.
    /// </summary>
    public enum SmartSetRunMode
    {
        /// <summary>
        /// 正常使用
        /// </summary>
        Ordinary = 0,
        
        /// <summary>
        /// 扫描倍增使用
        /// </summary>
        Scan32Mode = 1,
        // The mode the DP3368 wizard (121) returns; no code for it in the tree (numbered apart).
        Mode_Two = 0x1F00,
        // The mode the HX8864 wizard (130) sets (blank and retiming values); no code for it in the tree (numbered apart).
        SetBlankAndRetimeValue = 0x1F01,
        // Names the ICN2065 chip part (210) uses: a smart-setting run is the used mode; its mode C has no code in the tree (0x2100 block).
        SmartSet = UseSmartSet,
        SmartSetRunModeC = 0x2100,
        // The mode the SM16017DS wizard (136) sets (chip selection); no code for it in the tree (numbered apart).
        SelectChip = 0x1F02,
        // The run mode the chip tool chain (387) returns; no code for it was found, so it is numbered apart (0x3870 block).
        SupportSetInFaceFile = 0x3870,
        // Names the SM16259 chip part (033) uses: the generic run mode is the ordinary one; the convenient mode has no code in the tree
        // (the ICND2100 part gives 2 to the U-disk playback card), so it is numbered apart.
        Generic = Ordinary,
        ConVenient = 3,
        // Names the ICND2100 chip part (266) uses, with the codes its comment gives: 0 smart setting not used, 1 used.
        NotUseSmartSet = 0,
        UseSmartSet = 1,

        // Names the SCL8080 chip part (081) uses; no code for them was found, so they are numbered apart.
        Override = 0x10,

        Continue = 0x11,

        // Names the MBI5850 chip part (123) uses; no code for them was found, so they are numbered apart.
        CustomMode = 0x12,

        ManualMode = 0x13,
        // Names the SCL8081 chip part (280) uses for its two smart-setting schemes; no code for them was found, so they are numbered apart.
        eSchemeA = 4,
        eSchemeB = 5,
        // Name the CFD955A wizard page (137) sets in its designer; no code for it was found, so it is numbered apart.
        AllRedGreenBlue = 0x1200,
        // Name the GS8208 chip part (187) gives its simple-setting wizard page; no code for it was found, so it is numbered apart (block 0x1400).
        SimpleSet = 0x1400,
        // Name the DP3246 common-project chip part (054) uses: a second name.
        NoRunSmart = NotUseSmartSet,
        // Names the CNS7153 chip part (043) uses for the joined and split smart setting; no code for them was found, so they are numbered apart.
        SmartSetJoin = 0x1300,
        SmartSetSplit = 0x1301,
        // The mode the AXS6018 wizard (096) returns; no code for it was found in the tree, so it is numbered apart.
        Mode1 = 0x2C00,
        // The mode the FM6518 wizard (132) starts in; no code for it was found in the tree, so it is numbered apart.
        SelectLoad = 0x2C01,
        // The mode the MY9758 wizard (206) returns; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        DynamicMode = 0x2000,
        // The RT5967 wizard's (177) taken-over (接管) and hosted (托管) modes; no code for them was found in the tree, so they are numbered apart (0x2000 block).
        AdvanceSetMode = 0x2001,
        BeginnerMode = 0x2002,
        // The mode the UCS512_V2 wizard page (203) starts in; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        Whole = 0x2003,
        // The partial-property mode the DP3264 wizard page (174) sets; no code for it was found in the tree, so it is numbered apart (0x2000 block).
        OnlyPartProper = 0x2004,
        // The MBI5264 plug-in's (371) name for the manual mode.
        Manual = ManualMode,
        // Names the HS3257 chip part (310) uses; no code for it in the tree (0x3200 block).
        SEG = 0x3200,
        // Names the RT5977 chip part (053) uses: smart setting on (used) and off (not used).
        SmartSetRunOpen = UseSmartSet,
        SmartSetRunOff = NotUseSmartSet,
        // Name the TBS3268 chip part (153) returns: the ordinary (normal data) run.
        SmartSetModelNormalData = Ordinary,
        // Modes the MBI5251 chip part (285) runs in (its DM gamma and local run); no code for them in the tree (0x2F00 block).
        DM_GAMMA = 0x2F00,
        LocalRun = 0x2F01,
        // Names the SM16369 plug-in (363) uses; no code in the tree (0x3300 block).
        Hardware = 0x3300,
        // The mode the DP3369S wizard (372) always returns (full auto setting); no code for it in the tree (0x2500 block).
        FullAutoSet = 0x2500,
        // Names the CNS7263 chip part (290) returns for the simple (rough) and the smart setting.
        Rough_Set_Mode = SimpleSet,
        Smart_Set_Mode = UseSmartSet,
        // Names the DP3246 plug-in (393) uses; no code in the tree (0x3300 block).
        LedModuleConfig = 0x3301,
        // Name the UCS5603 plug-in (370) returns for no smart setting.
        No = NotUseSmartSet,
        // Names the LS9928 chip part (256) uses for the simple and the advanced setting.
        SimpleSettingMode = SimpleSet,
        ProSettingMode = AdvanceSetMode,
        // Names the CFD325A chip part (277) uses for smart setting on and off.
        SMART = UseSmartSet,
        SMART_DISABLE = NotUseSmartSet,
        // The LS9917 wizard's (333) bin-file run mode; no code for it in the tree (0x3A00 block).
        BIN_FILE = 0x3A00,
        // Names the MBI5268 chip part (308) uses: the smart setting on; its file-driven mode has no code in the tree (0x3900 block).
        SmartSetMode = UseSmartSet,
        FileSmartSetMode = 0x3947,
        // Name the XM10480G auto-set (151) uses: no smart setting.
        None = NotUseSmartSet,
        // The TL3102UD wizard's (323) time-setting and read-only modes; no code for them in the tree (0x3A00 block).
        TimeSetting = 0x3A01,
        OnlyRead = 0x3A02,
        // Name the NT27003 wizard (369) uses for the ordinary run.
        Normal = Ordinary,
        // Name the MBI5850B chip part (315) uses for the advanced setting.
        Advanced = AdvanceSetMode,
        // The MBI5759B wizard's (219) driver mode; no code for it in the tree (0x3C80 block).
        SMARTSET_DRIVER = 0x3C80,
        // The MBI5253NewB wizard's (356) super-Demura mode, with the code its comment gives (1 smart setting, 2 super Demura).
        Demura = 2,
    }
}
