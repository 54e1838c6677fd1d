/*
 * Fluent builders that describe how a UI control of type T is generated: a perform action, a
 * two-way binding, event handler appliers and named custom properties. Each Set or Add method
 * wraps the caller's typed delegates in object-typed ones that check the control's runtime type
 * before calling through. Each also returns the same instance so calls can be chained. A type
 * mismatch throws in bindings and event appliers, but custom properties only log an error through
 * MessageCenter. The panel variant adds add, remove and clear delegates for child elements and
 * silently skips mismatched types.
 */
using System;
using RalsaTia.Data;
using RalsaTia.Diagnostics;
using System.Collections.Generic;
namespace RalsaTia.Common
{
    public class UIUniqueGenRuleItem<T>:IUIUniqueGenRuleItem
         where T:class
    {
        public UIUniqueGenRuleItem()
        {
            ControlType = typeof(T);
            EventHanderApplyers = new List<EventHanderApplyItem>();
            PropertiesAccessors = new Dictionary<string, PropertyAccessor>();
        }

        public string ControlName => m_ControlName;

        public System.Type ControlType
        {
            get
            {
                return m_ControlType;
            }
            // The private setter also caches the type's Name into m_ControlName, which is what
            // ControlName returns. Writing m_ControlType directly would bypass this and leave the
            // name stale.
            private set
            {
                m_ControlType = value;
                m_ControlName = m_ControlType.Name;
            }
        }

        private Type m_ControlType;

        private string m_ControlName;

        public Action<object> PerformAction { get; private set; }

        public List<EventHanderApplyItem> EventHanderApplyers { get; }

        public UIBindingBehaviourItem BindingBehaviourItem { get; private set; }

        public Dictionary<string, PropertyAccessor> PropertiesAccessors { get; }

        /// <summary>
        /// 完成UI和数据之间的映射操作  
        /// </summary>
        /// <param name="action"></param>
        public UIUniqueGenRuleItem<T> SetPerformAction(Action<T> action)
        {
            // Calling again replaces the previous action. ToNotGenericAction turns the Action<T>
            // into the object-typed PerformAction.
            PerformAction = action.ToNotGenericAction<T>();
            return this;
        }

        /// <summary>
        /// 用于在UI和数据之间相互传递数据或设置UI状态  
        /// </summary>
        /// <param name="evName"></param>
        /// <param name="returnFunc"></param>
        /// <param name="setValueAction"></param>
        /// <returns></returns>
        public UIUniqueGenRuleItem<T> SetBindingBehaviour(string evName,
            Func<T, object> returnFunc,
            Action<T, object> setValueAction)
        {
            // Each call replaces any earlier binding. Both wrappers throw an argument exception
            // when the source is not a T. A null returnFunc makes the getter return null, and a
            // null setValueAction makes the setter do nothing.
            BindingBehaviourItem = new UIBindingBehaviourItem(evName, src =>
            {
                if(!(src is T))
                {
                    throw RalsaTia.Diagnostics.Exceptions.ArgumentInvaild("绑定命令返回行为的源对象类型不匹配", "T src");
                }
                return returnFunc?.Invoke(src as T);
            }, (src, val) =>
            {
                if (!(src is T))
                {
                    throw RalsaTia.Diagnostics.Exceptions.ArgumentInvaild("绑定命令设值行为的源对象类型不匹配", "T src");
                }

                setValueAction?.Invoke(src as T, val);
            });
            return this;
        }

        /// <summary>
        /// 对于有机会设置事件处理源的UI对象，在生成时会使用传入的事件处理源  
        /// </summary>
        /// <param name="evName">事件名称</param>
        /// <param name="handlerApplyer">事件处理源</param>
        /// <param name="callback">事件处理后的回调</param>
        /// <returns></returns>
        public UIUniqueGenRuleItem<T> AddEventHandlerApplyer(string evName,
                                              Action<T, CustomEventHandler> handlerApplyer,
                                              CustomEventHandler callback = null)
        {
            // Appliers accumulate in call order, and duplicates by event name are not filtered.
            // The wrapper throws InvalidOperation, naming both types, when the control is not a T.
            // The callback is stored alongside unchanged.
            EventHanderApplyers.Add(new EventHanderApplyItem(evName, (src, evh) =>
            {
                if (!(src is T))
                {
                    throw RalsaTia.Diagnostics.Exceptions.InvalidOperation("对象的类型不匹配 源对象：" + src.GetType().Name + " 目标对象：" + typeof(T).Name);
                }
                handlerApplyer?.Invoke(src as T, evh);
            }, callback));
            return this;
        }

        public UIUniqueGenRuleItem<T>  AddCustomProperty<TData>(string propName, Action<T,TData> setter,Func<T,TData> getter, Func<string,TData> cfgConvertor=null)
        {
            // A repeated propName is logged as an error and the first registration is kept. The
            // method still returns this, so a chain continues.
            if (PropertiesAccessors.ContainsKey(propName))
            {
                MessageCenter.PushMessageByType("自定义属性的键已经存在，属性名：" + propName, EMessageClass.Error);
                return this;
            }
            PropertiesAccessors.Add(propName, new PropertyAccessor((src, val) =>
            {
                TData tmpData = default(TData);
                if (!(src is T))
                {
                    MessageCenter.PushMessageByType("自定义属性的源类型或目标类型不匹配，属性名：" + propName,EMessageClass.Error);
                    return;
                }
                else
                {
                    // With a convertor, the value is passed as its ToString text. For example,
                    // "12" with int.Parse as convertor reaches the setter as 12. Without a
                    // convertor, the value must already be a TData.
                    if (cfgConvertor != null)
                    {
                        setter?.Invoke(src as T, cfgConvertor(val.ToString()));
                    }
                    else
                    {
                        // A null value, or one of another type, fails this test, so the error is
                        // logged and the setter is not called.
                        if (val is TData)
                        {
                            tmpData = (TData)val;
                        }
                        else
                        {
                            MessageCenter.PushMessageByType("自定义属性的源数据类型或目标数据类型不匹配，属性名：" + propName, EMessageClass.Error);
                            return;
                        }
                        setter?.Invoke(src as T, tmpData);
                    }
                }
            }, src =>
            {
                if (!(src is T))
                {
                    MessageCenter.PushMessageByType("自定义属性的源类型或目标数据类型不匹配，属性名：" + propName,EMessageClass.Error);
                    return null;
                }
                else
                {
                    // The getter is called without the null-conditional used for setter, so it
                    // must be non-null. Its TData result is returned as object.
                    TData result = getter(src as T);
                    return result;
                }
            }));
            return this;
        }
    }

    /// <summary>
    /// 容器类UI的生成规则，该类只额外提供UI占位，为容器类提供了必要的规则  
    /// </summary>
    public sealed class UIUniqueGenRulePanelItem<TPanel,TElement>:UIUniqueGenRuleItem<TPanel>,IUIUniqueGenRulePaneltem
          where TPanel:class
         where TElement:class
    {
        public UIUniqueGenRulePanelItem(Action<TPanel,TElement> addElemAction,
            Action<TPanel,TElement> remElemAction,
            Action<TPanel> clearControlsAction)
        {
            // These wrappers act only when both panel and element have the expected types.
            // Otherwise they do nothing, without throwing or logging.
            PanelAddAction = (panel, elem) =>
            {
                if (panel is TPanel && elem is TElement)
                {
                    addElemAction?.Invoke(panel as TPanel, elem as TElement);
                }
            };

            PanelRemoveAction = (panel, elem) =>
            {
                if (panel is TPanel && elem is TElement)
                {
                    remElemAction?.Invoke(panel as TPanel, elem as TElement);
                }
            };

            PanelClearAction = panel =>
            {
                if (panel is TPanel)
                {
                    clearControlsAction?.Invoke(panel as TPanel);
                }
            };
        }

        public BetweenObjectsAction PanelAddAction { get;  }

        public BetweenObjectsAction PanelRemoveAction { get; }

        public Action<object> PanelClearAction { get; }
    }
}
