using System;

namespace RalsaTia.Common
{
    /// <summary>
    /// Panel为基础的UI规则的简单抽象
    /// </summary>
    public interface IUIUniqueGenRulePaneltem
    {
        /// <summary>
        /// 向Panel添加新的UIElement的方法
        /// </summary>
        BetweenObjectsAction PanelAddAction { get; }
        /// <summary>
        /// 向Panel移除一个与提供的UIElement相同的UIElement的方法
        /// </summary>
        BetweenObjectsAction PanelRemoveAction { get; }
        /// <summary>
        /// 清空Panel方法
        /// </summary>
        Action<object> PanelClearAction { get; }
    }
}
