using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 级联发送卡型号匹配的结果：匹配类型与所读位置的版本详细信息 (written for the build: the tree
    /// does not hold this class; only the members its callers use).
    /// </summary>
    public class MatchingSenderModuleIDEventArgs : EventArgs
    {
        public SendModuleIDMatchType SendModuleIDMatchType { get; set; }

        public VersionDetailInfo versionDetailInfo { get; set; }
    }
}
