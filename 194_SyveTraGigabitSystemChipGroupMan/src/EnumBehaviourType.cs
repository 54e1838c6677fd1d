namespace SyveTra.GigabitSystem.ChipGroupManager
{
    /// <summary>
    /// Values count up from 0 by position, so RAMTable is 11. Inserting a member renumbers the ones
    /// after it.
    /// </summary>
    public enum EnumBehaviourType
    {
        NotUsed = 0,
        SendPmData,
        UIConstructor,
        PackageConstructor,
        ReadData,

        UseTemplatePath,
        RegDefaultValue,
        RegCount,
        Calculate,
        ScanType,
        RemoveBadPoint,
        RAMTable,
        // Names the DP3365S chip part (129) uses: its strategy gives the chip variant under NameChange ("default value behaviour")
        // and Corresponding ("bad-point removal behaviour"); the register defaults and table build read the first, the bad-point
        // handlers the second.
        NameChange = RegDefaultValue,
        BroadcastCmd = RegDefaultValue,
        CalcImplement = RegDefaultValue,
        Corresponding = RemoveBadPoint,
        ProductModel = RemoveBadPoint,
        ReadPara = RemoveBadPoint,
        // The CFD555B chip part's (134) parameter filter: its strategy gives the CFD535A variant under this name and the page,
        // the auto-set and the register class read it under three others; no code for it in the tree (numbered apart).
        参数过滤 = 0x1F00,
        CheckSelected = 参数过滤,
        DeepCloneFromModuleInfo = 参数过滤,
        ComStrategy = 参数过滤,
        // code numbered apart (the tree gives none): the ICND2055 group's scan-number behaviours
        GetScanNumber = 0x1700,
        // Names the CFD455C chip part (064) uses: its strategy sets the register-default and extend-page behaviours under one name and reads them under another.
        DefaultConfigValue = RegDefaultValue,
        BeforeDownCMD = RegDefaultValue,
        ExtendPropertyUI = UIConstructor,
        IsOpenUIControlConfigPart = UIConstructor,
        // Names the LS chip parts (128, 190) use: the template behaviour that injects the template path is run
        // under ReadPm before the template is read; the construct behaviour (PM/DM paths) has no code in the tree.
        BT_Template = UseTemplatePath,
        ReadPm = UseTemplatePath,
        BT_Construct = 0x2D00,
        Construct = BT_Construct, // 347
        // The MBI5264 plug-in's (371) replacing behaviours (shown name, register defaults); no code in the tree, numbered apart (0x2200 block).
        WillBeReplaced = 0x2200,
        // The MBI5269 chip part's (241) scan-register behaviour: its strategy sets it under AfterSettingRegister and the
        // auto-set and the register class read it under the other two names; no code in the tree (numbered apart, 0x2900 block).
        AfterSettingRegister = 0x2900,
        UpdateScanBdProgressBar = AfterSettingRegister,
        BT_RECIEVECALLBACK = AfterSettingRegister,
        // The SM16380SH group's (289) display-name behaviour, registered as 显示名称 and read back by its auto-set as Init; no code for it in the tree (0x2F00 block).
        显示名称 = 0x2F00,
        Init = 显示名称,
        // Behaviours the ICND2165 chip part (311) registers (Cklw: the chip-name and fixed-value answers, BuildRegValues: the register-default chip name, CurrentsGainResolve) and the names it reads them back under (the pages' Layout and DeletedRow and the gain's ChipGain read the Cklw answers, the register defaults' SubBehavior the BuildRegValues one); no codes for them in the tree (0x3200 block).
        Cklw = 0x3200,
        BuildRegValues = 0x3201,
        CurrentsGainResolve = 0x3202,
        Layout = Cklw,
        DeletedRow = Cklw,
        ChipGain = Cklw,
        SubBehavior = BuildRegValues,
        // The XM10486G group's (072) extend-page behaviour (the page name for the paired chip); no code in the tree (0x3700 block).
        配置功能 = 0x3707,
        // The DP3265 group's (074) behaviours: the variant name (DP3265, DP3265I, DP3269) set as SpecicalIcDataCreate and read
        // back by the register defaults, the decode layout, the capability, the pages and the scanner capability under the other
        // names; the display, gray-handler, register-count and dot-correction RAM behaviours; no codes in the tree (0x3700 block).
        SpecicalIcDataCreate = 0x3708,
        ValueCompletion = SpecicalIcDataCreate,
        Decode = SpecicalIcDataCreate,
        RequireChipNameOnly = SpecicalIcDataCreate,
        chipName = SpecicalIcDataCreate,
        ChipName = SpecicalIcDataCreate,
        DriverChipName = SpecicalIcDataCreate,
        DisplayModify = 0x3709,
        AdjustGrayHandlerXLib = 0x370A,
        GetTotalRegisterNum = 0x370B,
        GetSpecialDotCorrectionRAM = 0x370C,
    }
}
