namespace RalsaTia.Common
{
    /// <summary>
    /// 绑定到UI元素事件的命令
    /// </summary>
    public class UICommand : ICommand
    {
        private readonly CustomEventHandler handler;

        public UICommand(string name, CustomEventHandler handler)
        {
            Name = name;
            this.handler = handler;
        }

        public string Name { get; set; }

        /// <summary>
        /// objects 依次为事件源和事件参数
        /// </summary>
        public void Execute(params object[] objects)
        {
            object sender = objects != null && objects.Length > 0 ? objects[0] : null;
            object args = objects != null && objects.Length > 1 ? objects[1] : null;
            handler?.Invoke(sender, args);
        }
    }
}
