using System;
using System.ComponentModel;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 智能设置模式
    /// </summary>
    [Serializable]
    public enum SmartSetMode
    {
        /// <summary>
        /// 0 is default(SmartSetMode), so an unset field reads as normal mode.
        /// </summary>
        [Description("正常模式")]
        NormalMode = 0,
        /// <summary>
        /// Only 0 and 1 are defined.
        /// </summary>
        [Description("智能设置模式")]
        SmartMode = 1,
        /// <summary>
        /// Second name of NormalMode (正常工作模式) that the scan-board accessor (211) uses.
        /// </summary>
        WorkMode = NormalMode,
    }
}
