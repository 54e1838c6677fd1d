using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 查找多功能卡的结果：找到的可用多功能卡位置列表 (written for the build: the tree does not hold
    /// this class; only the members its callers use).
    /// </summary>
    public class FunctionCardLocateInfo
    {
        public List<FunctionCardLocation> UseableFunctionCardList { get; set; }
    }
}
