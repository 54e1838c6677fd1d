using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读取发送卡功能表的结果：读取结果、是否支持功能表、解析出的功能表 (written for the build:
    /// the tree does not hold this class at top level; only the members its callers use).
    /// </summary>
    public class GetSenderFunctionListInfoEventArgs : EventArgs
    {
        public GetSenderFunctionInfoRes GetSenderFunctionInfoRes { get; set; }

        public bool IsSupportSenderFunctionTable { get; set; }

        public SenderFunctionTableInfo SenderFunctionTable { get; set; }
    }
}
