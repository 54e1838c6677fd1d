using System;
using System.ComponentModel;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 模组屏驱动方式
    /// </summary>
    [Serializable]
    public enum ModuleScreenDriverType
    {
        /// <summary>
        /// 0 is default(ModuleScreenDriverType), so an unset field reads as concurrent.
        /// </summary>
        [Description("并行驱动")]
        Concurrent = 0,
        /// <summary>
        /// The value is 5, so 1 to 4 have no member.
        /// </summary>
        [Description("串行驱动")]
        Serial = 5
    }
}
