namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 模组状态类型
    /// </summary>
    public enum ModuleStatusType
    {
        /// <summary>
        /// 草稿状态
        /// </summary>
        Draft=0,
        /// <summary>
        /// 完成状态
        /// </summary>
        Completed=1,
        // Name 119 (Nova.DMLayer.Object) uses; no code for it was found, so it is numbered apart.
        Relase=2,
    }
}
