namespace HardwareFunctionManager.Mode
{
    /// <summary>
    /// Keys of the receiving card map in ScanFunctionListInfo. Values are implicit and follow
    /// declaration order from 0 upward, so inserting or moving a member changes the number of every
    /// member after it, and anything that stores these values as numbers would then read different
    /// members. The byte and bit each flag is read from are set in GetScanBdFunctionInfoFromBytes,
    /// not by this order. Enum.GetValues walks every member, so a new member gets a false entry
    /// automatically. It is reported only once the parser is given an assignment with its byte and
    /// bit. Several members have no assignment there and always stay false. UnKnow is pinned to
    /// 0xFFFF to keep it clear of the sequential values as members are added. It is seeded false
    /// like the rest and never written.
    /// </summary>
    public enum ScanFunction
    {
        /// <summary>
        /// 支持无发送卡模式
        /// </summary>
        NoSenderCardMode,
        /// <summary>
        /// 支持接收卡自检
        /// </summary>
        ErrorBitDetect,
        /// <summary>
        /// 支持掉电备份
        /// </summary>
        DobulePowerBackUp,
        /// <summary>
        /// 支持参数库双配置
        /// </summary>
        DobuleCardBackUp,
        /// <summary>
        /// 支持监看卡
        /// </summary>
        LinkMonitorCard,
        /// <summary>
        /// 支持Hub检测
        /// </summary>
        HubMonitor,
        /// <summary>
        /// 支持中间件
        /// </summary>
        SmartModule,
        /// <summary>
        /// 支持中间件更新
        /// </summary>
        ModuleFlash,
        /// <summary>
        /// 支持大重量
        /// </summary>
        LargeLoad,
        /// <summary>
        /// 支持裸眼3D
        /// </summary>
        ClearViewMode,
        /// <summary>
        /// 支持18BIT输出
        /// </summary>
        Is18BitMode,
        /// <summary>
        /// 支持数据映射
        /// </summary>
        MappingMode,
        /// <summary>
        /// 支持调整线显示
        /// </summary>
        NewAdjustLine,
        /// <summary>
        /// 支持校正系数备份
        /// </summary>
        CorrectionCofeDobuleBackUp,
        /// <summary>
        /// 支持精细调灰
        /// </summary>
        AutoCorrection,
        /// <summary>
        /// 精细调灰
        /// </summary>
        CorrectionMode,
        /// <summary>
        /// 支持18BITGamma
        /// </summary>
        IsSupport18BitGamma,
        /// <summary>
        /// 支持单Gamma
        /// </summary>
        SingleGamma,
        /// <summary>
        /// 支持扫描板参数备份
        /// </summary>
        ConfigParameterDobuleBackUp,
        /// <summary>
        /// 支持程序读取
        /// </summary>
        ProgramRead,
        /// <summary>
        /// 支持高动态范围
        /// </summary>
        HDRMode,
        /// <summary>
        /// 支持低延时
        /// </summary>
        LowDelay,
        /// <summary>
        /// 支持任意角度旋转
        ///</summary>
        AnyAngleRotation,
        /// <summary>
        /// 支持90度旋转
        ///</summary>
        Rotation90,
        /// <summary>
        /// 精细调灰
        ///</summary>
        FineGrayAdjust,
        /// <summary>
        /// 逐点亮度调节
        ///</summary>
        GrayFirstAdjustBright,
        /// <summary>
        /// 校正系数加速上传
        ///</summary>
        UpLoadCorrectionCofeSpeedUp,
        /// <summary>
        /// 矩阵色彩管理
        ///</summary>
        MatrixColorMangement,
        /// <summary>
        /// X位模式
        ///</summary>
        XBitMode,
        /// <summary>
        /// 用以区分扫描板是否支持上位机的调整线
        ///</summary>
        HardwarePlayScreenAdjustLine,
        /// <summary>
        /// 支持扫描参数分段固化
        ///</summary>
        ScannerParameterSegmentSolidified,
        /// <summary>
        /// 用以区分程序版本
        ///</summary>
        ProgramIsSimplyVersion,
        /// <summary>
        /// 精细调灰第三个版本
        ///</summary>
        FineGrayAdjustVer3,
        /// <summary>
        /// 1.4版本新增色彩管理
        ///</summary>
        MatrixColorMangement2,
        /// <summary>
        /// 出厂默认状态参数备份
        ///</summary>
        FactoryBackUp,
        /// <summary>
        /// 暗线修正（开启/关闭，达到）
        ///</summary>
        BrightDarkLineFix,
        /// <summary>
        /// 暗线修正（开启/关闭，达到）
        ///</summary>
        BrightDarkLineFixCoefUploadSpeedUp,
        /// <summary>
        /// 支持校正系数压缩
        ///</summary>
        CorrectionCoefCompress,
        /// <summary>
        /// 支持暗亮线修正状态查询
        ///</summary>
        SetBrightDarkLineFixState,
        /// <summary>
        /// 暗亮线修正系数回读
        ///</summary>
        ReadBrightDarkLineFixCoef,
        /// <summary>
        /// 多层校正
        ///</summary>
        MultiLayerCorrection,
        /// <summary>
        /// 多层校正
        ///</summary>
        MultiLayerCorrection_SYVOTIX,
        /// <summary>
        /// 接收卡错误检测V2
        ///</summary>
        ErrorBitV2,
        /// <summary>
        /// ABL
        ///</summary>
        ABL,
        /// <summary>
        /// 支持18BitGamma V2
        ///</summary>
        IsSupport18BitGammaV2,
        /// <summary>
        /// 是否支持数据映射
        ///</summary>
        IsSupportDataMapping,
        /// <summary>
        /// 自适应校正开关
        ///</summary>
        AdaptiveCorrection,
        /// <summary>
        /// 扫描板硬件阈值开关
        ///</summary>
        CorrectionThreshold,
        /// <summary>
        /// 支持多批次2.0
        ///</summary>
        MultipleBatchesTwo,
        /// <summary>
        /// 支持噪点比
        ///</summary>
        IsSupportNoiseRatio,
        /// <summary>
        /// 支持颜色调整V2
        ///</summary>
        IsSupportColorAdjustV2,
        /// <summary>
        /// 支持HDR10扫描Gamma
        ///</summary>
        SupportHDR10ScanGamma,
        /// <summary>
        /// 支持闭环温补V2
        ///</summary>
        HeatCompensationV2,
        /// <summary>
        /// 支持闭环温补V3
        ///</summary>
        HeatCompensationV3,
        /// <summary>
        /// 支持低延时点表
        ///</summary>
        LowLatencyPointTable,
        /// <summary>
        /// 支持MagicGray
        ///</summary>
        MagicGray,
        /// <summary>
        /// 支持IC一致性
        ///</summary>
        ICConcordance,
        /// <summary>
        /// 支持64扫描数据组数
        ///</summary>
        Is64DataGroup,
        /// <summary>
        /// 支持单独使能控制
        ///</summary>
        TBS614En,
        /// <summary>
        /// 支持多级高阶深度Gamma
        ///</summary>
        MultiModeHigh0rderDepthGamma,
        /// <summary>
        /// 支持刷新率自动计算
        ///</summary>
        IsSupportChipAutoRate,
        /// <summary>
        /// 支持亚像素校正
        ///</summary>
        IsSupportSubpxielCorrection,
        /// <summary>
        /// 支持反向扫描
        ///</summary>
        ScanBoradRotate,
        /// <summary>
        /// 支持扫描专门修复
        ///</summary>
        ScanSolidCmdRepair,
        /// <summary>
        /// 不支持发送卡模式
        ///</summary>
        IsOnlyNCP,
        /// <summary>
        /// 未知
        ///</summary>
        UnKnow = 0xFFFF
    }


}
