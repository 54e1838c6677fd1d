using System;
using System.Collections.Generic;
using RalsaTia.Common;
using RalsaTia.Data;

namespace RalsaTia.Common
{
    /// <summary>
    /// 对UI中元素的生成规则和内容的简单抽象
    /// </summary>
    public interface IUIUniqueGenRuleItem
    {
        /// <summary>
        /// 控件名称
        /// </summary>
        string ControlName { get; }
        /// <summary>
        /// 产生的控件类型
        /// </summary>
        Type ControlType { get; }
        /// <summary>
        /// 控件执行的动作
        /// </summary>
        Action<object> PerformAction { get; }
        /// <summary>
        /// Typed as List, so callers can add or remove appliers on the returned instance.
        /// </summary>
        List<EventHanderApplyItem> EventHanderApplyers { get; }
        UIBindingBehaviourItem BindingBehaviourItem { get; }
        /// <summary>
        /// 属性访问器字典
        /// </summary>
        Dictionary<string, PropertyAccessor> PropertiesAccessors { get; }
    }
}
