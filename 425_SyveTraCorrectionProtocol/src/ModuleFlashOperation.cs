namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 模组Flash操作
    /// </summary>
    public enum ModuleFlashOperation
    {
        /// <summary>
        /// 空闲，无操作
        /// </summary>
        Idle = 0,

        /// <summary>
        /// 默认操作(同保存)
        /// </summary>
        Default,

        /// <summary>
        /// 读取模组序列号
        /// </summary>
        ReadModuleSN,

        /// <summary>
        /// 查询Flash状态
        /// </summary>
        QueryFlashStatus,

        /// <summary>
        /// 保存
        /// </summary>
        Save,

        /// <summary>
        /// 存储
        /// </summary>
        Store,

        /// <summary>
        /// 存储(扩展)
        /// </summary>
        StoreEx,

        /// <summary>
        /// 写Flash
        /// </summary>
        WriteFlash,

        /// <summary>
        /// 执行校验和
        /// </summary>
        ExecuteCheckSum,

        /// <summary>
        /// 内容校验
        /// </summary>
        ContentVerify,

        /// <summary>
        /// 保存系数到模组Flash
        /// </summary>
        SaveCoefsToModuleFlash,

        /// <summary>
        /// 保存系数到模组Flash(扩展)
        /// </summary>
        SaveCoefsToModuleFlashEx
    }
}
