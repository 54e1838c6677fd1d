using RalsaTia.Common;
using RalsaTia.Core;

namespace RalsaTia.Shell
{
    /// <summary>
    /// UI引擎对外的交互接口
    /// </summary>
    public sealed class UIEngineExternal
    {
        public static UIEngineExternal Instance { get; } = new UIEngineExternal();

        private UIEngineExternal()
        {
        }

        /// <summary>
        /// 把当前芯片UI配置中名为 containerName 的容器生成到宿主控件 container 中
        /// </summary>
        public bool InjectContainer<TContainer>(string containerName, ref TContainer container) where TContainer : class
        {
            var model = DomainCurrent.CurrentChipModel;
            if (model == null)
            {
                MessageCenter.PushMessageByType("当前芯片为空，无法生成UI容器：" + containerName, EMessageClass.Error);
                return false;
            }
            var engine = SingletonInternal<UIEngineCore>.Instance;
            engine.SetContainerOverloads(containerName, container);
            return engine.ApplyUIConfigsToContainer(model.Header.Id, model.Header.Version, ref container, containerName);
        }

        /// <summary>
        /// 指定的容器是否正在生成
        /// </summary>
        public bool IsContainerInjecting(string containerName)
        {
            var engine = SingletonInternal<UIEngineCore>.Instance;
            return engine.IsContainerInjecting && engine.CurrentInjectingContainerName == containerName;
        }

        public bool GetUIElement<TUIElement>(string containerName, string elementName, out TUIElement element) where TUIElement : class
        {
            return SingletonInternal<UIEngineCore>.Instance.GetUIElement(containerName, elementName, out element);
        }
    }
}
