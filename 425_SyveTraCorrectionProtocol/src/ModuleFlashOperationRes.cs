namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 模组Flash操作结果
    /// </summary>
    public enum ModuleFlashOperationRes
    {
        /// <summary>
        /// 成功
        /// </summary>
        Ok = 0,

        /// <summary>
        /// 内容不一致
        /// </summary>
        Diff,

        /// <summary>
        /// 数据丢失
        /// </summary>
        Loss,

        /// <summary>
        /// 数据超出
        /// </summary>
        Excessive,

        /// <summary>
        /// 存储空间不足
        /// </summary>
        Memory,

        /// <summary>
        /// 写系数失败
        /// </summary>
        WriteCoef
    }
}
