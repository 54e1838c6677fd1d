namespace HardwareFunctionManager.Mode
{
    /// <summary>
    /// Values are implicit ordinals and do not match bit positions; the byte and bit for each
    /// member are fixed only by GetScanBdFunctionInfoFromBytes.
    /// </summary>
    public enum ScanFunction
    {
        NoSenderCardMode,
        ErrorBitDetect,
        DobulePowerBackUp,
        DobuleCardBackUp,
        LinkMonitorCard,
        HubMonitor,
        SmartModule,
        ModuleFlash,
        LargeLoad,
        ClearViewMode,
        Is18BitMode,
        MappingMode,
        NewAdjustLine,
        CorrectionCofeDobuleBackUp,
        AutoCorrection,
        CorrectionMode,
        IsSupport18BitGamma,
        SingleGamma,
        ConfigParameterDobuleBackUp,
        ProgramRead,
        HDRMode,
        LowDelay,
        AnyAngleRotation,
        Rotation90,
        FineGrayAdjust,
        GrayFirstAdjustBright,
        UpLoadCorrectionCofeSpeedUp,
        MatrixColorMangement,
        XBitMode,
        HardwarePlayScreenAdjustLine,
        ScannerParameterSegmentSolidified,
        ProgramIsSimplyVersion,
        FineGrayAdjustVer3,
        MatrixColorMangement2,
        FactoryBackUp,
        /// <summary>
        /// BrightDarkLineFix through MultiLayerCorrection_SYVOTIX are never set from the table and stay
        /// false.
        /// </summary>
        BrightDarkLineFix,
        BrightDarkLineFixCoefUploadSpeedUp,
        CorrectionCoefCompress,
        SetBrightDarkLineFixState,
        ReadBrightDarkLineFixCoef,
        MultiLayerCorrection,
        MultiLayerCorrection_SYVOTIX,
        ErrorBitV2,
        ABL,
        IsSupport18BitGammaV2,
        // The multi-batch window's (291) name for the 18-bit gamma (V2) support flag.
        Func_18BitGammaMsgCorrect = IsSupport18BitGammaV2,
        IsSupportDataMapping,
        AdaptiveCorrection,
        CorrectionThreshold,
        MultipleBatchesTwo,
        IsSupportNoiseRatio,
        IsSupportColorAdjustV2,
        SupportHDR10ScanGamma,
        HeatCompensationV2,
        HeatCompensationV3,
        LowLatencyPointTable,
        MagicGray,
        ICConcordance,
        Is64DataGroup,
        TBS614En,
        MultiModeHigh0rderDepthGamma,
        IsSupportChipAutoRate,
        IsSupportSubpxielCorrection,
        ScanBoradRotate,       
        ScanSolidCmdRepair,
        IsOnlyNCP,
        IsSupportScanCBB,
        IsVoltageDetection ,//检测烧坏管子
        TwoMillionLoad,
        IsTBS6330,
        // The firmware update's (209) speed mode: the tree gives no byte or bit for it, so it stays false.
        IsSpeedModel,
        /// <summary>
        /// UnKnow is also added to the dictionary as false, since it is a value Enum.GetValues
        /// returns.
        /// </summary>
        UnKnow = 0xFFFF,
        // Names the bit-error-rate page (109) reads: the bit-error count comes with the second bit-error
        // function (ErrorBitV2); the noise-ratio support flag is IsSupportNoiseRatio.
        BitErrorRateCount = ErrorBitV2,
        IsSupportScanbdNoiseRatio = IsSupportNoiseRatio,
        // Names the hardware-config accessors (025) use: the 18-bit 2.0 model is the 18-bit gamma V2; the custom-gamma function has no index in the tree (numbered apart)
        Scanner_18bit2_0_Model_Enable = IsSupport18BitGammaV2,
        ScanCode1 = 0x2000,
        // Names the thermal-compensation page (335) reads; V2.1 has no byte or bit in the tree (0x4B00 block), so it stays false.
        heat_compensation_v2 = HeatCompensationV2,
        heat_compensation_v3 = HeatCompensationV3,
        heat_compensation_v2_1 = 0x4B04,
        // The backup's read of a receiving card (276) asks whether the card unpacks its info by communication; no byte or bit in the tree (0x5480 block), so it stays false.
        UnpackScanBoardInfoByCommunication = 0x548C,
        // The voltage-detection/black-field window of the main program (061) asks whether the card takes the black-field
        // parameters; no byte or bit in the tree (0x5840 block), so it stays false.
        BlackFieldParamets = 0x5840,
       
    }

    /// <summary>
    /// Like ScanFunction, order here is unrelated to byte or bit position in the sender table.
    /// </summary>
    public enum SendFunction
    {
        ABL,
        ITMO,
        EDE,
        FreeRoute,
        VirtualPixel,
        BiggerLoad,
        ReturnFactory,
        ResolutionRatio,
        Authorize,
        SupportScanHDR10BitGamma,
        OnlySenderMode,
        TwoMillionLoad,

        /// <summary>
        /// UnKnow gets a false entry in the sender dictionary too and is never set from data.
        /// </summary>
        UnKnow = 0xFFFF,
        // The main program (061) reads whether the sender drives two screens from one card (单启双显); no byte or bit
        // in the tree (0x5840 block), so it stays false.
        SingleCardDuaScreen = 0x5841,
    }
}
