/*
 * Configures and starts the chip-domain services through one static entry point. Most Use* methods
 * create a settings or context object, let the caller's callback fill it, and queue a closure with
 * the CommandManager's service-init commands. Start then runs every queued command once and marks
 * the services as initialized. UseGlobalSetting, UseSharedCommands and UseSharedUICommands take
 * effect at once instead of being queued. UseMultiThreads, UseSharedResource, UseResource and
 * UseUIEngine each check a flag, so repeat calls do nothing. DataConstructorMappingItem turns
 * typed getter and setter delegates into object-typed ones that the receive-card configuration can
 * store under a route key.
 */
using Newtonsoft.Json.Linq;
using RalsaTia;
using RalsaTia.Common;
using RalsaTia.Core;
using RalsaTia.Core.Components;
using RalsaTia.Data;
using RalsaTia.Diagnostics;
using RalsaTia.Shell;
using RalsaTia.Shell.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片域服务外部接口
    /// </summary>
    public static class ChipDomainShellServices
    {
        /// <summary>
        /// 由于UI引擎的构造方法只允许使用一次，所以这里应做处理
        /// </summary>
        static bool isUIEngineUsed = false;
        #region 基本接口

        /// <summary>
        /// 判断服务是否初始化完成
        /// </summary>
        public static bool IsServicesInit
        {
            // Only Start sets this to true, and SwitchCurrentChip checks it before it switches
            // chips.
            get;
            private set;
        } = false;
        /// <summary>
        /// 返回当前芯片基础信息
        /// </summary>
        public static string CurrentChipInfo => DomainCurrent.CurrentChipModel.Header.SimpleInfo;
        /// <summary>
        /// 返回当前芯片属性域名
        /// </summary>
        public static string[] CurrentChipPropertyFields => DomainCurrent.CurrentChipModel.
            PropertyMapField.
            Select(x => x.Key).
            ToArray();

        /// <summary>
        /// 数据访问器
        /// </summary>
        public static QuickDataAccessor DataAccessor => QuickDataAccessor.Instance;
        /// <summary>
        /// 返回简易实例创建器
        /// </summary>
        public static QuickDataCreator DataCreator => QuickDataCreator.Instance;

        /// <summary>
        /// 返回UI交互器
        /// </summary>
        public static UIEngineExternal UIInterops => UIEngineExternal.Instance;

        /// <summary>
        /// 返回协议交互器
        /// </summary>
        public static ProtocolProxyFactory Protocols => SingletonInternal<ProtocolProxyFactory>.Instance;

        /// <summary>
        /// 版本管理器
        /// </summary>
        public static ChipDomainVersionsManager VersionsManager => ChipDomainVersionsManager.Instance;

        /// <summary>
        /// Both of these return the shared SingletonInternal instance, so every caller gets the
        /// same object.
        /// </summary>
        public static MultiInstancesManager MultiInstances => SingletonInternal<MultiInstancesManager>.Instance;

        public static ChipPackagesSupports PackagesSupports => SingletonInternal<ChipPackagesSupports>.Instance;

        /// <summary>
        /// 芯片云端
        /// </summary>
        public static ChipDomainCloud Cloud { get; } = new ChipDomainCloud();

        /// <summary>
        /// 启动芯片域服务
        /// </summary>
        public static void Start()
        {
            // Start runs only once, so a second call cannot run the queued init commands again.
            if (IsServicesInit)
                return;
            // The version table is built before any queued init command runs.
            VersionsManager.InitChipVersionsTable();
            SingletonInternal<CommandManager>.Instance.ExecuteAllServiceInitCommand();
            // The flag is set only after every init command has returned. If one of them throws,
            // the flag stays false and Start can be called again.
            IsServicesInit = true;
        }
        /// <summary>
        /// 添加芯片域消息的处理者
        /// </summary>
        /// <param name="handler"></param>
        public static void AddChipDomainMessageHandler(MessageCallback handler)
        {
            // Handlers add up on the event. Adding the same delegate twice makes it run twice for
            // each message.
            MessageCenter.MessagePushed += handler;
        }
        /// <summary>
        /// 恢复当前芯片为默认芯片
        /// </summary>
        /// <returns></returns>
        public static bool RecoverCurrentChipToDefault() => RalsaTiaCore.RecoverCurrentChipToDefault();
        /// <summary>
        /// 切换当前芯片
        /// </summary>
        /// <param name="chipId">芯片Id</param>
        /// <param name="version">芯片版本</param>
        /// <returns>是否切换成功</returns>
        public static bool SwitchCurrentChip(int chipId, string version = "V1.0")
        {
            // This throws instead of returning false when Start has not run yet.
            if (!IsServicesInit)
                throw Exceptions.ServiceNotInit();
            // Callers that give no version get "V1.0".
            return RalsaTiaCore.SwitchChip(chipId, version);
        }
        #endregion
        #region 配置接口
        /// <summary>
        /// 使用全局设置
        /// </summary>
        /// <param name="context"></param>
        public static void UseGlobalSetting(Action<ChipDomainSettings> context)
        {
            // The settings apply at once, not at Start. A null callback installs default settings,
            // and each call replaces the settings installed before.
            ChipDomainSettings settings = new ChipDomainSettings();
            context?.Invoke(settings);
            RalsaTiaCore.GlobalSettings = settings;
        }

        /// <summary>
        /// 使用接收卡配置
        /// 可以使用集合调用，也可以使用原型调用
        /// </summary>
        /// <param name="recvCardContext"></param>
        public static void UseRecvcard(Action<ChipDomainRecvcardConfigs> recvCardContext)
        {
            ChipDomainRecvcardConfigs configs = new ChipDomainRecvcardConfigs();
            recvCardContext?.Invoke(configs);
            // The receive card is built and set up now. Only the step that makes it the current
            // receive card waits until Start.
            ChipDomainRecvcard recvcard = new ChipDomainRecvcard(configs.UsingMode);
            recvcard.SetDataInterops(configs.CardTypeInternal, configs.CardPropRoutes);
            recvcard.SetProtocolBytesMethod(configs.GetBytesMethod);
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                RalsaTiaCore.SetCurrentRecvcard(recvcard);
            });
        }

        /// <summary>
        ///使用GAMMA配置
        /// </summary>
        /// <param name="gammaContext"></param>
        public static void UseGamma(Action<GammaDataConfigsContext> gammaContext)
        {
            GammaDataConfigsContext context = new GammaDataConfigsContext();
            gammaContext?.Invoke(context);
            // The closure holds the context object, so GammaDataConfigsList is read when Start
            // runs, not at this call.
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                RalsaTiaCore.SetGammaConfigs(context.GammaDataConfigsList);
            });
        }

        /// <summary>
        /// 启用多线程支持
        /// <para>如果确定调用此方法，那么必须确保在调用此方法时，调用线程为主线程</para>
        /// </summary>
        public static void UseMultiThreads()
        {
            // A second call only sends a notice message and changes nothing.
            if (MultiThreads.Enabled)
            {
                MessageCenter.PushMessageByType("多线程相关处理已经启用。");
                return;
            }
            MultiThreads.Enabled = true;
            // The thread id is read now, on the calling thread. It is not read when Start runs,
            // which is why this method must be called from the main thread.
            int id = Thread.CurrentThread.ManagedThreadId;
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                MultiThreads.SetMainThreadId(id);
            });
        }

        /// <summary>
        /// 使用数据构造器的规则
        /// </summary>
        /// <param name="constructorRuleContext"></param>
        public static void UseDataConstructorRule<TSource>(Action<IDataConstructorRule> constructorRuleContext) where TSource : class
        {
            // The rule is filled in by the callback now, but it is registered with the core only
            // when Start runs.
            DataConstructorRule<TSource> constructorRule = new DataConstructorRule<TSource>();
            constructorRuleContext?.Invoke(constructorRule);
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(()=>
            {
                RalsaTiaCore.RegistDataConstructorRule(constructorRule);
            });
        }

        /// <summary>
        /// 使用共享资源管理服务
        /// </summary>
        /// <param name="sharedResourceContext"></param>
        public static void UseSharedResource(Action<SharedResourceSetting> sharedResourceContext = null)
        {
            // Once the service is enabled, later calls are ignored, even if they give a different
            // directory.
            if (SingletonInternal<SharedResource>.Instance.Enabled)
            {
                return;
            }
            if (sharedResourceContext == null)
            {
                SingletonInternal<SharedResource>.Instance.SharedDirectory = DefineDirectories.DefaultSharedDir;
            }
            else
            {
                SharedResourceSetting setting = new SharedResourceSetting();
                sharedResourceContext?.Invoke(setting);
                // A SharedDir left null falls back to the default shared directory, the same as
                // calling with no callback.
                SingletonInternal<SharedResource>.Instance.SharedDirectory = setting.SharedDir ?? DefineDirectories.DefaultSharedDir;
            }
            // The service is enabled now, but the shared resource is loaded only when the queued
            // command runs in Start.
            SingletonInternal<SharedResource>.Instance.Enabled = true;
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                RalsaTiaCore.LoadSharedResource();
            });
        }

        /// <summary>
        /// 使用内部资源管理服务
        /// </summary>
        /// <param name="resourceSettingContext"></param>
        public static void UseResource(Action<ResourceSetting> resourceSettingContext = null)
        {
            if (SingletonInternal<InternalResource>.Instance.Enabled)
                return;
            if (resourceSettingContext == null)
            {
                SingletonInternal<InternalResource>.Instance.InternalResDir = DefineDirectories.DefaultDataDir;
            }
            else
            {
                ResourceSetting setting = new ResourceSetting();
                resourceSettingContext?.Invoke(setting);
                // An InternalResDir left null falls back to the default data directory.
                SingletonInternal<InternalResource>.Instance.InternalResDir = setting.InternalResDir ?? DefineDirectories.DefaultDataDir;
            }
            SingletonInternal<InternalResource>.Instance.Enabled = true;
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                RalsaTiaCore.LoadInternalResource();
            });
        }

        /// <summary>
        /// 使用UI引擎
        /// </summary>
        /// <param name="settingContext">UI引擎设置上下文</param>
        public static void UseUIEngine(Action<UIEngineSettingContext> settingContext)
        {
            // Only the first call has any effect, because of the static isUIEngineUsed flag.
            if (isUIEngineUsed)
                return;
            UIEngineSettingContext settings = new UIEngineSettingContext();
            settingContext?.Invoke(settings);
            //反映UI构造规则
            SingletonInternal<UIEngineCore>.Instance.ConstructorRules.AddRange(settings.UIEngineConstructorRules);
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                RalsaTiaCore.ApplyUIEngineConstructorRules();
            });
            // The flag is set last, so if the callback throws, a later call can try again.
            isUIEngineUsed = true;
        }

        /// <summary>
        /// 使用芯片命令集合
        /// </summary>
        /// <param name="chipCommandsContext">芯片命令上下文</param>
        public static void UseChipCommands(Action<ChipUICommandsContext> chipCommandsContext)
        {
            ChipUICommandsContext context = new ChipUICommandsContext();
            chipCommandsContext?.Invoke(context);
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(()=>
            {
                RalsaTiaCore.ApplyChipCommandsCollections(context.ChipCommandsCollections);
            });
        }

        /// <summary>
        /// 使用协议
        /// <para>被添加的<see cref="IProtocol"/>从母线类继承，需定义<see cref="ProtocolAttribute"/>标签特性</para>
        /// <para>默认情况下模板类型会被实例化一份，如需要多次实例化，应通过重载特性<see cref="ProtocolAttribute"/></para>
        /// <para>的构造方法来实现 <see cref="ProtocolAttribute(string, int)"/>，否则程序会抛出异常</para>
        /// <para>如果特性构造函数未提供名称参数，则该类型名称为选用的名称</para>
        /// </summary>
        /// <param name="configsAction"></param>
        public static void UseProtocols(Action<ProtocolsContext> configsAction)
        {
            ProtocolsContext protocolsContext = new ProtocolsContext();
            configsAction?.Invoke(protocolsContext);
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                // The protocols collected by the callback are registered with the proxy factory
                // when Start runs.
                SingletonInternal<ProtocolProxyFactory>.Instance.RegistProtocolProxys(protocolsContext.Protocols);
            });
        }

        /// <summary>
        /// 使用共享命令集合
        /// </summary>
        /// <param name="commandsCollection"></param>
        public static void UseSharedCommands(ICommandsCollection commandsCollection)
        {
            // A null collection is ignored without any message. The commands are added at once and
            // are not queued for Start.
            if (commandsCollection == null)
                return;
            foreach (var item in commandsCollection.Commands)
            {
                SingletonInternal<CommandManager>.Instance.AddSharedCommand(item);
            }
            // The reported count is every command in the collection.
            MessageCenter.PushMessageByType($"共添加{commandsCollection.Commands.Count}条共享命令");
        }

        /// <summary>
        /// 使用共享UI命令集合
        /// </summary>
        /// <param name="commandsCollection"></param>
        public static void UseSharedUICommands(ICommandsCollection commandsCollection)
        {
            if (commandsCollection == null)
                return;
            // Only the items that are UICommand are passed on. The message below still counts
            // every command in the collection, including non-UI ones.
            SingletonInternal<CommandManager>.Instance.UpdateUISharedBindCommands(
                commandsCollection.Commands.Where(x => x is UICommand)
                .Select(x => x as UICommand).ToArray());
            MessageCenter.PushMessageByType($"共添加{commandsCollection.Commands.Count}条UI共享命令");
        }

        
        /// <summary>
        /// The property converter items collected by the callback are registered with the core when
        /// Start runs.
        /// </summary>
        public static void UseChipPropertyInterops(Action<ChipPropertiesInteropConfigs> context)
        {
            ChipPropertiesInteropConfigs configs = new ChipPropertiesInteropConfigs();
            context?.Invoke(configs);
            SingletonInternal<CommandManager>.Instance.AddServiceInitCommand(() =>
            {
                RalsaTiaCore.RegistChipPropertyConverterConfigs(configs._ChipConvertersItems);
            });
        }
        #endregion
    }
    /// <summary>
    /// Ties a property route key to object-typed getter and setter delegates. UseRecvcardProtoType
    /// wraps these into PropertyAccessor entries.
    /// </summary>
    public sealed class DataConstructorMappingItem<TSource>
    {
        internal Func<TSource, object> _DataAccessor;
        internal Action<TSource, object> _DataApplyer;
        /// <summary>
        /// This holds the TPropertyValue type from the most recent SetPropertyValueLogic call.
        /// </summary>
        internal Type PropertyValueType { get; private set; }
        private readonly string m_PropName;
        public DataConstructorMappingItem(string propName)
        {
            m_PropName = propName;
        }
        /// <summary>
        /// 指定属性数据逻辑
        /// </summary>
        /// <typeparam name="TPropertyValue"></typeparam>
        /// <param name="dataAccessor">属性数据访问器</param>
        /// <param name="dataApplyer"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>

        public DataConstructorMappingItem<TSource> SetPropertyValueLogic<TPropertyValue>(Func<TSource, TPropertyValue> dataAccessor,
            Action<TSource, TPropertyValue> dataApplyer)
        {
            // The accessor is required, but the applyer may be null. With a null applyer, writes
            // do nothing.
            if (dataAccessor is null)
            {
                throw new ArgumentNullException("未初始化数据访问器");
            }
            PropertyValueType = typeof(TPropertyValue);
            // The typed accessor is wrapped so the result comes back as object, with value types
            // boxed.
            _DataAccessor = (TSource src) =>
              {
                  TPropertyValue val = dataAccessor(src);
                  return val;
              };
            _DataApplyer = (TSource src, object val) =>
            {
                // The incoming object is converted to TPropertyValue with
                // ConvertToSpecifiedTypeValue before the typed applyer is called.
                dataApplyer?.Invoke(src, (TPropertyValue)val.ConvertToSpecifiedTypeValue<TPropertyValue>());
            };
            // The method returns the same item, so calls can be chained.
            return this;
        }

        /// <summary>
        /// The route is the name given to the constructor. UseRecvcardProtoType uses it as a
        /// dictionary key, keeps the first item for a route and skips later duplicates.
        /// </summary>
        public string PropRoute => m_PropName;
    }

}
