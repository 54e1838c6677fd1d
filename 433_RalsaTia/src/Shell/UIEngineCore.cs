/*
 * Builds UI control trees from data-driven UI configs and lets callers look the controls up
 * afterwards. Init turns each registered constructor rule into a UIGenerateRule stored in
 * DataContainer. Callers register a host object per container name with SetContainerOverloads,
 * then call ApplyUIConfigsToContainer. That call clears the host, creates each configured element,
 * applies its properties, route bindings, commands and layout, adds it to the host, and records
 * top-level elements in elementsMap for GetUIElement. While a build runs, the injecting name and
 * flag are set so that command handlers attached here ignore events raised by the build itself.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using RalsaTia.Core;
using RalsaTia.Data;
using RalsaTia.Diagnostics;
using RalsaTia.Common;
using RalsaTia.Api.UI;

namespace RalsaTia.Shell
{
    /// <summary>
    /// A single engine instance reached through SingletonInternal. Every map except
    /// DomainContainerOverloads is a plain Dictionary, and the generation state is held in instance
    /// fields that each build overwrites.
    /// </summary>
    internal class UIEngineCore : SingletonInternal<UIEngineCore>
    {
        #region 字段
        /// <summary>
        /// 是否已经初始化
        /// </summary>
        public bool IsInit { get; private set; } = false;

        /// <summary>
        /// 自动UI布局助手
        /// </summary>
        private readonly UIEngineLayoutHelper layoutHelper = new UIEngineLayoutHelper();
        /// <summary>
        /// Maps container name plus element name to the generated control object. Only top-level
        /// elements of a container are entered here; children built inside panel elements are not.
        /// </summary>
        private readonly Dictionary<UIElementKey, object> elementsMap = new Dictionary<UIElementKey, object>();
        /// <summary>
        /// Kept in step with elementsMap: entries are added, reset to false and removed together
        /// with the matching element entries.
        /// </summary>
        private readonly Dictionary<UIElementKey, bool> elementEventLockersMap = new Dictionary<UIElementKey, bool>();
        /// <summary>
        /// Set by ApplyUIConfigsToContainer and read when GenElementObject registers data-driven
        /// items, so every binding built in one call is filed under that call's chip id and
        /// version.
        /// </summary>
        private int currentChipId;
        private string currentChipVersion;
        /// <summary>
        /// Holds the container being filled while GenContainerElements runs; the finally block in
        /// ApplyUIConfigsToContainer resets it to an empty string, not null.
        /// </summary>
        private string currentInjectingContainerName;
        #endregion 字段

        #region 属性
        /// <summary>
        /// UI构造规则列表
        /// </summary>
        public List<IUIEngineConstructorRule> ConstructorRules { get; internal set; } = new List<IUIEngineConstructorRule>();

        /// <summary>
        /// 能容器的容器载体映射表 一个容器名对应一个用于容器的托管的对象
        /// </summary>
        public ConcurrentDictionary<string, object> DomainContainerOverloads { get; } = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// 该UI适应器引擎实例是否已经被设置启用事件锁
        /// </summary>
        public bool UIEventLocker { get; set; } = false;
        #endregion 属性

        #region 方法
        public bool Init()
        {
            // IsInit is set after validation and registration, so it stays false when this method throws.
            if (ConstructorRules is null)
            {
                // Only a null list throws; an empty list passes the loop untouched, so IsInit
                // becomes true with no rules registered.
                throw Exceptions.NullReference("UI引擎构造规则为空", "IUIEngineConstructorRule ConstructorRule");
            }

            // Declared once and reassigned on each pass, so every constructor rule gets its own
            // fresh UIGenerateRule object that goes to DataContainer.
            UIGenerateRule generateRule = null;
            foreach (var rule in ConstructorRules)
            {
                generateRule = new UIGenerateRule(rule.Name, rule.ConstructorRuleCommonSettingItem);
                // ToDictionary throws if one rule's GenItems repeat a ControlName. Select is lazy,
                // so CastToGenerateRuleItem runs only as the loop below enumerates, and its
                // exception for an incomplete data grid item also leaves Init at that point.
                var dgRulesDic = rule.GenItems.ToDictionary(x => x.ControlName)
                       .Select(x => new KeyValuePair<string, UIGenerateRuleItem>(x.Key, CastToGenerateRuleItem(x.Value)));

                foreach (var item in dgRulesDic)
                {
                    // A key already present is reported as an exclamation and skipped, so the
                    // entry added first is the one kept.
                    if (generateRule.RuleItems.ContainsKey(item.Key))
                    {
                        MessageCenter.PushMessageByType($"规则 {generateRule.RuleName} 引入了已经存在的键，自动忽略添加 {item.Key}", EMessageClass.Exclamation);
                        continue;
                    }
                    generateRule.RuleItems.Add(item.Key, item.Value);
                }

                // The first DataGrid item in Values order becomes the default. With none,
                // DefaultDataGridRule stays null and no PART_REGISTERS alias is added.
                generateRule.DefaultDataGridRule = generateRule.RuleItems.Values.FirstOrDefault(x => x.RuleItemType == EUIRuleItemTypes.DataGrid);
                if (generateRule.DefaultDataGridRule is not null)
                    generateRule.RuleItems.Add("PART_REGISTERS", generateRule.DefaultDataGridRule);
                DataContainer.AddUIGenerateRule(generateRule);
            }
            var result = true; ;
            IsInit = true;
            return result;
        }

        /// <summary>
        /// 设置引擎内部构造时，所需要的域内容器载体（容器通过显式声明UIContainer进行标识）
        /// 该方法必须在引擎进行ApplyUI方法前调用（Overload重载的容器不得动态更改限制）
        /// </summary>
        /// <typeparam name="TContainer"></typeparam>
        /// <param name="containerName"></param>
        /// <param name="dstOverload"></param>
        public void SetContainerOverloads<TContainer>(string containerName, TContainer dstOverload)
            where TContainer : class
        {
            // AddOrUpdate replaces any host already stored under the name, so the last
            // registration wins.
            _ = DomainContainerOverloads.AddOrUpdate(containerName, dstOverload, (x, y) => dstOverload);
        }

        /// <summary>
        /// 清除引擎中使用的容器载体集合
        /// </summary>
        public void ClearContainerOverloads()
        {
            // After clearing, ApplyUIConfigsToContainer fails its host check until hosts are
            // registered again. elementsMap is left as it is, yet GetUIElement returns false for
            // those containers because its overload lookup fails first.
            DomainContainerOverloads.Clear();
        }

        /// <summary>
        /// 寻找持有的UI容器宿主中的UI元素引用
        /// 如果没有找到符合要求 则返回false
        /// </summary>
        /// <param name="containerName">UI容器宿主名</param>
        /// <param name="elementName">UI元素名</param>
        /// <returns></returns>
        public bool GetUIElement<TUIElement>(string containerName, string elementName, out TUIElement element)
            where TUIElement : class
        {
            // Lookup is gated on a registered host: with no overload for the name, the result is
            // false with no message, even when elementsMap still has the element.
            var overload = GetOverload(containerName);
            element = default;
            if (overload == null)
            {
                return false;
            }

            var elementKEY = new UIElementKey(containerName, elementName);
            // Keys compare by container name and element name together, so the same element name
            // in two containers gives two separate entries.
            if (!elementsMap.ContainsKey(elementKEY))
            {
                MessageCenter.PushMessageByType($"未能寻找到指定的UI元素 Key:{elementKEY}", EMessageClass.Error);
                return false;
            }

            // A null stored value fails the is test and falls through to the type-mismatch message
            // with its fallback text.
            if (elementsMap[elementKEY] is TUIElement)
            {
                element = (TUIElement)elementsMap[elementKEY];
                return true;
            }

            MessageCenter.PushMessageByType
                (
                    $"寻找的UI元素的类型不匹配：\r\n" +
                    $"containerName:{containerName}\r\n" +
                    $"elementName{elementName} \r\n" +
                    $"SrcType:{elementsMap[elementKEY]?.GetType().ToString() ?? "Known Element Type"} \r\n" +
                    $"DstType:{typeof(TUIElement)}",
                    EMessageClass.Error
                );

            return false;
        }

        /// <summary>
        /// 寻找持有的UI容器宿主 如果没有找到符合要求 则返回null
        /// </summary>
        /// <param name="containerName">UI容器宿主名</param>
        /// <returns></returns>
        public object GetOverload(string containerName)
        {
            // Unknown names give null. Keys use the default string comparer of the concurrent
            // dictionary, so matching is ordinal and case-sensitive.
            if (!DomainContainerOverloads.ContainsKey(containerName))
            {
                return null;
            }
            var container = DomainContainerOverloads[containerName];
            return container;
        }

        /// <summary>
        /// 当前被添加的容器的名字
        /// 如果当前没有执行添加容器元素的方法 则为空
        /// 用于过滤注入流程的内建事件绑定的命令执行
        /// </summary>
        public string CurrentInjectingContainerName => currentInjectingContainerName;
        /// <summary>
        /// Set true only inside ApplyUIConfigsToContainer's try block and reset in its finally, so
        /// it is true exactly while GenContainerElements runs.
        /// </summary>
        private bool isContainerInjecting = false;
        /// <summary>
        /// 当前是否特定的容器在注入元素
        /// 用于过滤注入流程的内建事件绑定的命令执行
        /// </summary>
        public bool IsContainerInjecting => isContainerInjecting;

        /// <summary>
        /// 根据布局模式进行几何尺寸与位置布局
        /// </summary>
        /// <param name="commonSetting"></param>
        /// <param name="container"></param>
        /// <param name="e"></param>
        /// <param name="ew"></param>
        /// <param name="eh"></param>
        /// <param name="eObj"></param>
        public void ApplyLayout(ChipUIEngineCommonSettingItem commonSetting, UIContainer container, UIElement e, float ew, float eh, ref object eObj)
        {
            // ew and eh arrive already resolved by GenContainerElements. Each branch decides which
            // of the rule's setter delegates run; a delegate left null in the rule is simply
            // skipped.
            switch (container.LayoutType)
            {
                case ELayoutType.Auto:

                    commonSetting.SetAnchorsMethod?.Invoke(eObj, e.Anchors);
                    commonSetting.SizeMethod?.Invoke(eObj, ew, eh);

                    // When the helper cannot give a position, a warning is pushed, yet
                    // LocationMethod below is still called with whatever values the helper wrote
                    // to dstX and dstY.
                    if (!layoutHelper.NextElementLocation(out float dstX, out float dstY))
                    {
                        MessageCenter.PushMessageByType("自动布局生成失败 元素名：" + e.Name, EMessageClass.Exclamation);
                    }
                    commonSetting.LocationMethod?.Invoke(eObj, dstX, dstY);
                    break;
                // Fill only docks the object. Size and location are not applied, so ew and eh go
                // unused in this mode.
                case ELayoutType.Fill:
                    if (commonSetting.DockMethod is not null)
                    {
                        commonSetting.DockMethod?.Invoke(eObj, EDockStyle.Fill);
                    }
                    else
                    {
                        MessageCenter.PushMessageByType("UI配置的停靠方法不存在 无法应用 Layout.Fill 的布局类型枚举", EMessageClass.Exclamation);
                    }
                    break;
                case ELayoutType.Grid:

                    // In grid mode the element's X and Y are read as row and column and truncated:
                    // X = 2.7 gives row 2. Anchors are not set in this branch.
                    int row = (int)e.X;
                    int column = (int)e.Y;
                    UIElementLocation actualLocation = layoutHelper.GetActualGridLocation(row, column);
                    commonSetting.SizeMethod?.Invoke(eObj, ew, eh);
                    commonSetting.LocationMethod?.Invoke(eObj, actualLocation.X, actualLocation.Y);
                    break;
                //布局模型 自由布局未达到该模型处理的常规情况
                default:
                    // The free layout path applies the element's own dock, anchors, padding, size
                    // and absolute X/Y. The width and height overrides give the same result
                    // GenContainerElements already computed: Width 0 with default 80 stays 80, and
                    // Width 120 gives 120.
                    commonSetting.DockMethod?.Invoke(eObj, e.Dock);
                    ew = e.Width > 0 ? e.Width : ew;
                    eh = e.Height > 0 ? e.Height : eh;
                    commonSetting.SetAnchorsMethod?.Invoke(eObj, e.Anchors);
                    commonSetting.PaddingMethod?.Invoke(eObj, e.Padding);
                    commonSetting.SizeMethod?.Invoke(eObj, ew, eh);
                    commonSetting.LocationMethod?.Invoke(eObj, e.X, e.Y);
                    break;
            }

        }
        #region 生成动态UI对象至UI元素容器中
        /// <summary>
        /// 依据UI描述文件应用UI生成流程
        /// 1.根据容器名从UI配置数据中装载容器配置对象
        /// 2.根据容器配置对象内的相关配置逐个元素加载
        ///  2.1.根据元素名在元素配置数据中找到元素配置对象
        ///  2.2.根据元素类型与生成规则 动态实例化有关类型对象 根据配置静态初始化并添加进容器内
        ///  2.3.根据事件描述数据 绑定UI事件命令到对应的动态对象的对应事件中去
        /// 3.根据顶层容器名从UI工程装载对象中得到显示容器对象并返回
        /// </summary>
        /// <typeparam name="TContainer"></typeparam>
        /// <param name="overload"></param>
        /// <param name="containerName"></param>
        /// <returns></returns>
        public bool ApplyUIConfigsToContainer<TContainer>(int chipId, string chipVersion, ref TContainer overload, string containerName = null) where TContainer : class
        {
            // Stored before any check, so a call that fails validation still replaces the chip id
            // and version used by later data-driven registrations.
            currentChipId = chipId;
            currentChipVersion = chipVersion;

            // The flag goes up just before generation, and commands stay muted until
            // generation ends, whether it succeeds or fails.
            if (DomainCurrent.CurrentUIConfigs is null)
            {
                MessageCenter.PushMessageByType("初始化UI配置进容器时发生了异常 容器名：" + containerName, EMessageClass.Error);
                return false;
            }

            // Commands are read from the current domain once per call; every element built in this
            // call uses this dictionary.
            var useUiCommands = DomainCurrent.CurrentUIBindCommands;
            var config = DomainCurrent.CurrentUIConfigs;

            //1.获取目标容器配置对象
            var container = config.UIContainers.FirstOrDefault(x => x.Name == containerName);

            // containerName defaults to null, and FirstOrDefault then matches only a container
            // whose Name is null.
            if (container is null)
            {
                MessageCenter.PushMessageByType("应用UI配置进容器时发生了异常 未能在数据模型中找到指定的UI容器 容器名：" + containerName, EMessageClass.Error);
                return false;
            }

            // Only the presence of the name is checked. The host actually filled is the overload
            // argument, which need not be the object registered under that name.
            if (!DomainContainerOverloads.ContainsKey(containerName))
            {
                MessageCenter.PushMessageByType("应用UI配置进容器时发生了异常 未能在UI宿主映射中中找到指定的UI容器宿主 容器名：" + containerName, EMessageClass.Error);
                return false;
            }
            if (overload is null)
            {
                MessageCenter.PushMessageByType("应用UI配置进容器时发生了异常 UI容器宿主为空 容器名：" + containerName, EMessageClass.Error);
                return false;
            }

            //取出当前芯片型号操作的UI生成规则表
            //根据对应关系索引到对应的生成规则
            var generateRule = DomainCurrent.CurrentUIGenerateRule;
            // The name is set just before generation, so command handlers can tell which container
            // is being filled. It is cleared once GenContainerElements ends.
            currentInjectingContainerName = containerName;
            isContainerInjecting = true;
            try
            {
                // It returns false only for rule or host mismatches found before any element is
                // built. Elements that fail individually are skipped, so true can still mean some
                // elements are missing.
                if (!GenContainerElements(generateRule, ref overload, container, config.ConfigParams.DefaultParams, useUiCommands))
                {
                    MessageCenter.PushMessageByType("容器内元素生成失败。容器名：" + containerName, EMessageClass.Error);
                    return false;
                }
            }
            finally
            {
                // Runs on the early return inside the try and on exceptions, including those
                // rethrown by ConstructUIElement, so command handlers are never left muted.
                currentInjectingContainerName = string.Empty;
                isContainerInjecting = false;
            }
            return true;
        }

        /// <summary>
        /// 生成容器集成的元素
        /// 静态内存构造：配置对象>UI对象容器绑定
        /// 动态内存构造：UI配置>命令绑定>注册反馈去刷新指定UI模块
        /// 高内聚低耦合：UI生成容器运作基于数据驱动部分 从芯片模块的配置加载生成UI树 不拘泥于外部的直接调用 但依旧能够正常工作
        /// </summary>
        /// <typeparam name="TContainer"></typeparam>
        /// <param name="overload">容器载体对象</param>
        /// <param name="container">容器描述的配置对象</param>
        /// <param name="uIConfigParamsDef">默认元素的配置对象默认值</param>
        /// <param name="useUICmds">可能会使用赋值的命令对象 用于替换 “默认解析”</param>
        /// <returns></returns>
        private bool GenContainerElements<TContainer>(UIGenerateRule genRule, ref TContainer overload, UIContainer container,
            in UIConfigParamsDefault uIConfigParamsDef, IDictionary<string, UICommand> useUICmds) where TContainer : class
        {
            // The host is matched by its runtime simple type name, without namespace. A derived
            // host class needs its own rule key, and same-named classes in different namespaces
            // share one rule.
            var ovType = overload.GetType().Name;
            if (!genRule.RuleItems.ContainsKey(ovType))
            {
                MessageCenter.PushMessageByType("未能在UI生成规则中找到匹配的容器宿主的容器控件规则 UI宿主类型名：" + ovType, EMessageClass.Error);
                return false;
            }

            // The host's rule must be a Panel rule, because only Panel items carry the clear and
            // add delegates used below.
            if (genRule.RuleItems[ovType].RuleItemType != EUIRuleItemTypes.Panel)
            {
                MessageCenter.PushMessageByType("该宿主类型对应的控件不匹配容器控件规则 UI宿主类型名：" + ovType, EMessageClass.Error);
                return false;
            }

            // Both identify delegates must exist; otherwise the method returns before the host is
            // cleared or any element is built.
            if (genRule.CommonSettingItem.IdentifySetter is null || genRule.CommonSettingItem.IdentifyGetter is null)
            {
                MessageCenter.PushMessageByType("未能找到公共元素标识方法组 规则名：" + genRule.RuleName, EMessageClass.Error);
                return false;
            }
            var commonSetting = genRule.CommonSettingItem;
            var identifySetter = commonSetting.IdentifySetter;
            var identifyGetter = commonSetting.IdentifyGetter;

            //得出指定的规则
            var panelRule = genRule.RuleItems[ovType];
            // The host is emptied before rebuilding, so applying the same container twice does not
            // stack controls.
            panelRule.PanelClearAct?.Invoke(overload);

            //移除无用的元素
            var rmItems = elementsMap.Keys.Where(x => x.ContainerName == container.Name).ToList();
            foreach (var i in rmItems)
            {
                _ = elementsMap.Remove(i);
                _ = elementEventLockersMap.Remove(i);
            }

            //默认参数的默认值得到 相关工具重置
            float defaultElementWidth = uIConfigParamsDef.ElementWidth;
            float defaultElementHeight = uIConfigParamsDef.ElementHeight;
            // Reset runs before LoadSetting, so auto and grid positions start over for each build.
            layoutHelper.Reset();

            //检查通用设置
            identifySetter?.Invoke(overload, container.Name);

            //自动布局的初始化
            layoutHelper.LoadSetting(container, uIConfigParamsDef);

            //1.元素遍历相关宿主对象生成
            foreach (var e in container.Elements)
            {
                // An element that fails generation is skipped entirely: it gets no layout, is not
                // added to the host and is not registered.
                if (!GenElementObject(genRule, e, container, useUICmds, identifySetter, out var eObj)) continue;

                //布局计算
                float ew = e.Width > 0 ? e.Width : defaultElementWidth; //如果设置值小于或等于0 则使用默认值
                float eh = e.Height > 0 ? e.Height : defaultElementHeight; //如果设置值小于或等于0 则使用默认值

                // Layout is applied only to top-level elements. Children of panel elements are
                // added inside GenElementObject without ApplyLayout.
                ApplyLayout(commonSetting, container, e, ew, eh, ref eObj);

                MessageCenter.PushMessageByType("添加UI元素到宿主 元素名：" + e.Name, EMessageClass.Information);
                //WorkPanel容器实例定义，实现元素装载
                panelRule?.PanelAddAct?.Invoke(overload, eObj);

                //登记到UI元素名表 便于Scene对象的查找
                var elementKEY = new UIElementKey(container.Name, e.Name);
                // On a duplicate name, the map points to the newer object, its locker is reset and
                // an error is pushed. Both controls stay in the host, since each was already added
                // above.
                if (elementsMap.ContainsKey(elementKEY))
                {
                    elementsMap[elementKEY] = eObj;
                    elementEventLockersMap[elementKEY] = false;
                    MessageCenter.PushMessageByType($"元素UI自动构建时出现了重复的UI元素名称，UI元素位置：{elementKEY}", EMessageClass.Error);
                    continue;
                }
                elementsMap.Add(elementKEY, eObj);
                elementEventLockersMap.Add(elementKEY, false);
            }
            return true;
        }
        #endregion 生成动态UI对象至UI元素容器中

        /// <summary>
        /// 生成指定的UI元素对象：
        /// 1.根据元素类型 映射 到 UI元素生成器中注册的“控件类型信息” （映射建立见下）根据控件类型实例化对象
        /// 2.根据 UI元素生成器中注册的“控件类型信息” 自动应用UI元素的通用选项属性
        /// 3.设置动态对象的属性-绑定事件
        /// 4.递归生成容器类型元素的子元素
        /// </summary>
        /// <param name="e"></param>
        /// <param name="container"></param>
        /// <param name="useUICmds"></param>
        /// <param name="eObj"></param>
        private bool GenElementObject(UIGenerateRule genRule, UIElement e, UIContainer container, IDictionary<string, UICommand> useUICmds, Action<object, object> commonIdSetter, out object eObj)
        {
            // Left null when the rule lookup fails, so callers must check the return value before
            // using it.
            eObj = null;
            //寻找该UI相关控件类型 通过内置的 UI构建 寻找与当前框架应用相关的控件类型 实例化
            if (!genRule.RuleItems.ContainsKey(e.ElementType))
            {
                MessageCenter.PushMessageByType("未能在UI生成规则中找到匹配的目标控件名 容器名：" + container.Name + " 元素名：" + e.Name, EMessageClass.Error);
                return false;
            }

            var elemRule = genRule.RuleItems[e.ElementType];
            // Activator.CreateInstance needs a public parameterless constructor on GenControlType;
            // otherwise it throws, and the exception leaves the whole build.
            eObj = Activator.CreateInstance(elemRule.GenControlType);
            elemRule.PerformAction?.Invoke(eObj);

            // Contains is case-sensitive and matches anywhere in the type name. Such elements get
            // only their identity here, then GenPartElement, and skip custom values, bindings,
            // commands and children.
            if (e.ElementType.Contains("PART"))
            {
                commonIdSetter?.Invoke(eObj, e.Name);
                //如果是部分元素 则进行 部分元素生成流程
                return GenPartElement(genRule, container, e, ref eObj);
            }

            //通用元素生成流程 开始根据情况获取适用的生成规则
            ConstructUIElement(elemRule, e, eObj, commonIdSetter);

            //判断是否适用
            if (!string.IsNullOrWhiteSpace(e.RouteBinding))
            {
                //如果该UI元素启用了数据绑定 则在这里挂载反馈
                //这里做的事情是重新建立持久数据指针或映射 以便在没有额外手动生成时 发生连锁反应时 传递数据
                   
                if (elemRule.EventRegistersMap.ContainsKey(elemRule.BindingBehaviourItem.BindEventName))
                {
                    // This write-back handler is attached after ConstructUIElement has set the
                    // initial value, so that first Setter call does not fire it. It reads
                    // CurrentChipModel when the event fires and, unlike command handlers, is not
                    // filtered by the injecting flags.
                    var rItem = elemRule.EventRegistersMap[elemRule.BindingBehaviourItem.BindEventName];
                    rItem.EvHandlerApplyer?.Invoke(eObj, new CustomEventHandler((s, ev) =>
                    {
                        var value = elemRule.BindingBehaviourItem.Getter?.Invoke(s);
                        MessageCenter.PushMessageByType($"UI元素设置值 Route:{e.RouteBinding} Forward：{value}", EMessageClass.Information);
                        RalsaTiaCore.SetPropertyValueByRoute(DomainCurrent.CurrentChipModel, e.RouteBinding, value);
                    }));
                }

                // Pairs the control with setter and getter delegates from the binding rule and
                // files it in DataContainer under the route and the chip id and version from the
                // current build. Any non-blank route is registered, even one that
                // ConstructUIElement found invalid.
                var dataDrivenItem = new UIEngineDataDrivenItem(eObj,
                  (src, data) =>
                  {
                      var name = e.Name;
                      MessageCenter.PushMessageByType($"UI元素初始化设值：elementName:{name}  Value:{data}", EMessageClass.Information);
                      elemRule.BindingBehaviourItem.Setter?.Invoke(src, data);
                  },
                  src => elemRule.BindingBehaviourItem.Getter?.Invoke(src));

                DataContainer.AddUIDataDrivenItem(currentChipId, currentChipVersion, e.RouteBinding, dataDrivenItem);
            }

            foreach (var eCmd in e.Commands)
            {
                // Command names resolve against the container's command list; when several share a
                // name, Find returns the first.
                if (!container.Commands.Exists(x => x.Name == eCmd))
                {
                    MessageCenter.PushMessageByType("未能找到容器内匹配的目标命令名 容器名：" + container.Name + " 命令名：" + eCmd, EMessageClass.Error);
                    continue;
                }

                var dstCmd = container.Commands.Find(x => x.Name == eCmd);
                //注册行为
                if (!elemRule.EventRegistersMap.ContainsKey(dstCmd.EventType))
                {
                    // A command whose event type has no registrar in this control's rule is
                    // reported and skipped; other commands are still processed.
                    MessageCenter.PushMessageByType("未能找到事件类型匹配的事件注册器 规则项名：" + elemRule.GenControlName, EMessageClass.Error);
                    continue;
                }

                var rItem = elemRule.EventRegistersMap[dstCmd.EventType];
                //应用注册
                if (useUICmds.ContainsKey(eCmd))
                {
                    // A name present in both the element and the container but absent from
                    // useUICmds attaches no handler and pushes no message.
                    var cmd = useUICmds[eCmd];
                    //通过事件注册器 创建有关函数 将需要的处理方法挂载到有关事件上
                    string cName = container.Name;
                    // Each listed name attaches its own handler, so a name repeated in e.Commands
                    // executes twice per event. cName is captured so the handler can compare it
                    // when the event fires.
                    rItem.EvHandlerApplyer?.Invoke(eObj, new CustomEventHandler((s, ev) =>
                    {
                        //这里需要处理的流程包含：
                        //1.UI事件锁 安静的完成时 则执行关联的命令
                        //2.当前容器正在Injecting时不执行关联的命令（注入流程产生的事件和事件反馈不应该驱动命令的执行）
                        if (IsContainerInjecting || cName == CurrentInjectingContainerName)
                        {
                            // Events are ignored while any container is injecting, or when the
                            // injecting name equals this element's container name.
                            return;
                        }

                        //如果对应的命令不存在 则跳过处理 否则执行命令
                        cmd?.Execute(s, ev);
                    }));
                }
            }

            //子元素生成
            if (elemRule.RuleItemType == EUIRuleItemTypes.Panel)
            {
                // Children recurse with the same container, so their commands resolve against the
                // parent container's command list. A child that fails is skipped.
                foreach (var item in e.Elements)
                {
                    if (!GenElementObject(genRule, item, container, useUICmds, commonIdSetter, out var childElem))
                    {
                        continue;
                    }
                    MessageCenter.PushMessageByType("添加元素 " + item.Name, EMessageClass.Information);
                    // Children are added to this element, not to the host, and never enter
                    // elementsMap, so GetUIElement cannot find them.
                    elemRule.PanelAddAct?.Invoke(eObj, childElem);
                }
            }
            return true;
        }

        private UIGenerateRuleItem CastToGenerateRuleItem(IUIUniqueGenRuleItem genItem)
        {
            // Items that are neither panel nor data grid keep the default RuleItemType and no
            // collection delegates.
            var generateRuleItem = new UIGenerateRuleItem(genItem.ControlType, genItem.ControlName);

            //集合控件读取相关方法
            if (genItem is IUIUniqueGenRulePaneltem genPanelItem)
            {
                generateRuleItem.RuleItemType = EUIRuleItemTypes.Panel;
                generateRuleItem.PanelAddAct = genPanelItem.PanelAddAction;
                generateRuleItem.PanelRemAct = genPanelItem.PanelRemoveAction;
                generateRuleItem.PanelClearAct = genPanelItem.PanelClearAction;
            }
            else if (genItem is IUIUniqueGenRuleDataGridItem genDataGridItem)
            {
                generateRuleItem.RuleItemType = EUIRuleItemTypes.DataGrid;

                generateRuleItem.DataGridSetColumnHeaderAct = genDataGridItem.SetColumnHeaderAction;
                generateRuleItem.DataGridGetColumnHeaderAct = genDataGridItem.GetColumnHeaderFunc;
                generateRuleItem.DataGridAddRowAct = genDataGridItem.AddRowAction;
                generateRuleItem.DataGridRowsClearAct = genDataGridItem.RowsClearAction;
                generateRuleItem.DataGridAddColumnAct = genDataGridItem.AddColumnAction;
                generateRuleItem.DataGridColumnsClearAct = genDataGridItem.ColumnsClearAction;
                generateRuleItem.DataGridColumnReadonlyAct = genDataGridItem.ReadonlyColumnAction;
                generateRuleItem.DataGridRowsCountAct = genDataGridItem.RowsCountFunc;
                generateRuleItem.DataGridColumnsCountAct = genDataGridItem.ColumnsCountFunc;
                generateRuleItem.DataGridColumnWidthAct = genDataGridItem.ColumnWidthAction;
                generateRuleItem.DataGridAutoColumnWidthAct = genDataGridItem.AutoColumnWidthAction;
                generateRuleItem.DataGridGetCellValueMethod = genDataGridItem.GetCellValueAction;
                generateRuleItem.DataGridSetCellValueMethod = genDataGridItem.SetCellValueAction;
                generateRuleItem.AddDataChangedEventHandlerMethod = genDataGridItem.AddDataChangedEventHandlerMethod;

                // All eleven data grid delegates must be set. Otherwise InvalidOperation is
                // thrown, and it escapes through Init's lazy Select.
                if (!CheckDataGridMethods(generateRuleItem, out string msg))
                {
                    throw Exceptions.InvalidOperation(msg);
                }
            }


            //通用行为相关方法
            generateRuleItem.PerformAction = genItem.PerformAction;

            // Registrars are keyed by event name. GenElementObject looks them up by BindEventName
            // for bindings and by each command's EventType.
            foreach (var s in genItem.EventHanderApplyers)
            {
                generateRuleItem.EventRegistersMap.Add(s.EvName, new EventRegisterItem(genItem.ControlType, s.HandlerApplyer, s.Handler));
            }

            //通用元素选项集相关方法
            foreach (var item in genItem.PropertiesAccessors)
            {
                // Property accessors are keyed by name; ConstructUIElement matches them against
                // the element's CustomValues names.
                generateRuleItem.PropAccessorsMap.Add(item.Key, item.Value);
            }

            //UI元素的数据绑定规则
            generateRuleItem.BindingBehaviourItem = genItem.BindingBehaviourItem;
            return generateRuleItem;
        }

        private bool ConstructUIElement(UIGenerateRuleItem ruleItem, UIElement element, object dst, Action<object, object> identifySetter)
        {
            #region 属性检查 开始
            // Non-PART elements receive their identity here, since GenElementObject calls the
            // setter itself only for PART elements.
            identifySetter?.Invoke(dst, element.Name);

            foreach (var item in element.CustomValues)
            {
                // Unknown property names are logged through Debug.Log rather than MessageCenter
                // and skipped; the remaining values are still applied.
                if (!ruleItem.PropAccessorsMap.ContainsKey(item.Name))
                {
                    Debug.Log($"未能寻找到自定义UI元素属性 属性名：{item.Name}");
                    continue;
                }
                ruleItem.PropAccessorsMap[item.Name].Setter?.Invoke(dst, item.Value);
            }

            // The initial value is pushed only for non-blank routes the chip model accepts as
            // valid; other routes get no initial value here.
            if (!string.IsNullOrWhiteSpace(element.RouteBinding) && DomainCurrent.CurrentChipModel.IsPropertyRouteVaild(element.RouteBinding))
            {
                // Only the first two '/'-separated segments are used: "Ctrl/Gain" reads
                // GetPropertyValue("Ctrl", "Gain", ...), and any further segments are ignored.
                var words = element.RouteBinding.Split('/');
                object value = DomainCurrent.CurrentChipModel.GetPropertyValue(words[0], words[1], out EValueTypes type);

                MessageCenter.PushMessageByType($"element.RouteBinding:{element.RouteBinding} value:{value}", EMessageClass.Information);
                try
                {
                    // The value is turned into a string and parsed back into the reported type. A
                    // null value throws here and is caught below.
                    if (ValueConvert.BufferToValue(value.ToString(), type, out value))
                    {
                        ruleItem.BindingBehaviourItem.Setter?.Invoke(dst, value);
                    }
                    else
                    {
                        // A failed conversion is reported at Information level and does not throw,
                        // so the control keeps its default value.
                        MessageCenter.PushMessageByType("在数据绑定设值时出现了异常 设值失败 binding名：" + element.RouteBinding, EMessageClass.Information);
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions are logged and rethrown, which aborts the whole container build.
                    // The finally block in ApplyUIConfigsToContainer still clears the injecting
                    // state.
                    MessageCenter.PushMessageByType("在数据绑定设值时出现了异常 设值失败 binding名：" + element.RouteBinding + $" \r\nexception：{ex.Message}", EMessageClass.Error);
                    throw ex;
                }
            }
            #endregion 属性检查 结束
            // Always true; failures either log and continue or throw.
            return true;
        }

        private bool GenPartElement(UIGenerateRule genRule, UIContainer container, UIElement e, ref object eObj)
        {
            var type = e.ElementType;
            // Takes the text after the first '_': "PART_REGISTERS" gives "REGISTERS". With no '_',
            // IndexOf gives -1, plus 1 is 0, and the whole type is kept.
            var fullPartName = type.Substring(type.IndexOf('_') + 1);

            var firstPart = fullPartName.Split('_').First();

            // With exactly one '_' left, the last segment loses its first four characters and the
            // rest is parsed, plus one: "A_ABCD2" gives 2 + 1 = 3. A non-numeric remainder or a
            // segment shorter than four characters throws. Zero or two or more underscores give 0.
            var extraIndex = fullPartName.Count(x => x == '_') == 1 ? (int.Parse(fullPartName.Split('_').Last().Substring(4)) + 1) : 0;

            var applyer = SingletonInternal<PartElementsApplyFactory>.Instance.GetApplyer(firstPart);
            // With no applyer for the part name, nothing more is done and true is still returned,
            // so the bare control is added to the host.
            if (applyer is not null)
                applyer.Apply(genRule, container, e, extraIndex, ref eObj);

            return true;
        }

        private bool CheckDataGridMethods(UIGenerateRuleItem generateRuleItem, out string msg)
        {
            // Each entry pairs a delegate's member name with its value, so the diagnostics message
            // can name the delegates that are not configured.
            var list = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridAddColumnAct), generateRuleItem.DataGridAddColumnAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridAddRowAct), generateRuleItem.DataGridAddRowAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridAutoColumnWidthAct), generateRuleItem.DataGridAutoColumnWidthAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridColumnReadonlyAct), generateRuleItem.DataGridColumnReadonlyAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridColumnsClearAct), generateRuleItem.DataGridColumnsClearAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridColumnsCountAct), generateRuleItem.DataGridColumnsCountAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridRowsCountAct), generateRuleItem.DataGridRowsCountAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridSetColumnHeaderAct), generateRuleItem.DataGridSetColumnHeaderAct),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridGetCellValueMethod), generateRuleItem.DataGridGetCellValueMethod),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.DataGridSetCellValueMethod), generateRuleItem.DataGridSetCellValueMethod),
                new KeyValuePair<string, object>(nameof(UIGenerateRuleItem.AddDataChangedEventHandlerMethod), generateRuleItem.AddDataChangedEventHandlerMethod),
            };
            // When the check fails, its message gets a header line, and CastToGenerateRuleItem
            // throws with the combined text.
            if (!DiagnosticsMethods.CheckIEnumerableAnyNotNull(list, out msg))
            {
                const string str = "数据网格方法组存在为未配置的项\r\n";
                msg = str + msg;
                return false;
            }
            return true;
        }
        #endregion 方法

    }
}
