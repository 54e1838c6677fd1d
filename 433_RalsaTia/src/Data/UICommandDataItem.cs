namespace RalsaTia.Data
{
    /// <summary>
    /// UI容器中声明的命令：命令名和触发它的事件名
    /// </summary>
    internal sealed class UICommandDataItem
    {
        public UICommandDataItem(string name, string eventType)
        {
            Name = name;
            EventType = eventType;
        }

        public string Name { get; }

        public string EventType { get; }
    }
}
