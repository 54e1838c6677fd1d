using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// UI引擎的设置上下文：登记UI构造规则
    /// </summary>
    public sealed class UIEngineSettingContext
    {
        internal List<IUIEngineConstructorRule> UIEngineConstructorRules { get; } = new List<IUIEngineConstructorRule>();

        public void RegistUIEngineConstructorRule<TRule>() where TRule : IUIEngineConstructorRule, new()
        {
            UIEngineConstructorRules.Add(new TRule());
        }
    }
}
