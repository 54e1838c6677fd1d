using System;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 模组类型
    /// </summary>
    [Serializable]
    public enum ModuleType
    {
        /// <summary>
        /// 常规模组
        /// </summary>
        Regular = 0,

        /// <summary>
        /// IR模组
        /// </summary>
        IrRegular=1,

        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 255
    }
}
