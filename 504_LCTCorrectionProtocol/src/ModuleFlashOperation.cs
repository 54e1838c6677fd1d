namespace LCT.CorrectionProtocol
{
    /// <summary>
    /// 灯板Flash操作 that the correction asks of the modules (ConfigInfo.ModuleFlashOperation).
    /// </summary>
    public enum ModuleFlashOperation
    {
        /// <summary>
        /// 仅扩展
        /// </summary>
        Only_Expand
    }
}
