using RalsaTia.Common;
using System.Collections.Generic;

namespace RalsaTia.Data
{
    /// <summary>
    /// UI生成规则：规则名、通用设置，以及按控件类型名索引的生成规则项
    /// </summary>
    internal sealed class UIGenerateRule
    {
        public UIGenerateRule(string ruleName, ChipUIEngineCommonSettingItem commonSettingItem)
        {
            RuleName = ruleName;
            CommonSettingItem = commonSettingItem;
            RuleItems = new Dictionary<string, UIGenerateRuleItem>();
        }

        public string RuleName { get; }

        public ChipUIEngineCommonSettingItem CommonSettingItem { get; }

        public Dictionary<string, UIGenerateRuleItem> RuleItems { get; }

        /// <summary>
        /// 寄存器表格等部分元素使用的数据表格规则
        /// </summary>
        public UIGenerateRuleItem DefaultDataGridRule { get; set; }
    }
}
