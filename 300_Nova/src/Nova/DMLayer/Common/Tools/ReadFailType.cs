namespace Nova.DMLayer.Common.Tools
{
    /// <summary>
    /// Why reading a receiving card's parameters (from the card or from a configuration file)
    /// failed: the block or step that went wrong. None when the read succeeded.
    /// </summary>
    public enum ReadFailType
    {
        None,
        /// <summary>
        /// 配置文件加载失败
        /// </summary>
        LoadRcfgxFileFail,
        /// <summary>
        /// 芯片获取失败（驱动或译码芯片不支持）
        /// </summary>
        GetChipFail,
        /// <summary>
        /// 扫描板能力参数读取错误
        /// </summary>
        ScanBoardCapabilityError,
        /// <summary>
        /// 模组走线表读取错误
        /// </summary>
        ModuleRunLineTableError,
        /// <summary>
        /// 扫描板异形箱体配置读取错误
        /// </summary>
        ScanBoardIrCabinetError,
        /// <summary>
        /// 超出限制
        /// </summary>
        ExceedLimit,
        /// <summary>
        /// 扫描板走线表读取错误
        /// </summary>
        ScanBoardRunLineTableError,
        ReadReceiverCapabilityParamFail,
        ChipNotSupported,
        ReadIrCabinetInfoFail,
        ReadRunLineFail,
        InterceptInfoAnalysisFail,
        ChipParamUpdateFail,
        /// <summary>
        /// 自动频率数据错误
        /// </summary>
        AutoFrequencyError,
        /// <summary>
        /// 超出四数据CP配置限制
        /// </summary>
        ExceedBinFourDataCPConfigLimit,
        /// <summary>
        /// 系统配置错误
        /// </summary>
        SystemConfigError,
    }
}
