namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 柜体文件状态
    /// </summary>
    public enum CabinetFileStatus
    {
        /// <summary>
        /// 草稿
        /// </summary>
        Draft = 0,
        /// <summary>
        /// 已完成
        /// </summary>
        Completive = 1,
        /// <summary>
        /// 出厂
        /// </summary>
        Factory = 2,
        /// <summary>
        /// 厂家已校正
        /// </summary>
        Nova = 3,

        /// <summary>
        /// UnKnown is last with value 4, so new states added before it would shift that value.
        /// </summary>
        UnKnown = 4,
    }
}
