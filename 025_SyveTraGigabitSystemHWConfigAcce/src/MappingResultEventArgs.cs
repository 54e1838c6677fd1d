using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 屏体映射打开/关闭请求的结果 (written for the build: the tree does not hold this class; only
    /// the members its callers use).
    /// </summary>
    public class MappingResultEventArgs : EventArgs
    {
        public MapResultType MapResultType { get; set; }
    }
}
