using System;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 箱体库文件状态
    /// </summary>
    public enum CabinetFileStatus
    {
        /// <summary>
        /// 草稿
        /// </summary>
        Draft,

        /// <summary>
        /// 完整
        /// </summary>
        Completive,

        /// <summary>
        /// 厂商
        /// </summary>
        Factory,

        /// <summary>
        /// Values are implicit, so adding a member before UnKnown renumbers it.
        /// </summary>
        Nova,

        /// <summary>
        /// 未知
        /// </summary>
        UnKnown
    }
}
