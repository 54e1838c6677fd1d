using System.Collections.Generic;
using RalsaTia.Common;

namespace RalsaTia.Shell
{
    /// <summary>
    /// UI引擎构造规则接口
    /// </summary>
    public interface IUIEngineConstructorRule
    {
        /// <summary>
        /// 名称
        /// </summary>
        string Name { get; }
        /// <summary>
        /// UI引擎的通用设置
        /// </summary>
        ChipUIEngineCommonSettingItem ConstructorRuleCommonSettingItem { get;  }
        /// <summary>
        /// UI生成远元素列表
        /// </summary>
        IEnumerable<IUIUniqueGenRuleItem> GenItems { get; }
    }
}
