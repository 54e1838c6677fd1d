namespace RalsaTia.Common
{
    /// <summary>
    /// UI配置中元素的自定义属性值（名称和文本值）
    /// </summary>
    public sealed class ConfigValue
    {
        public ConfigValue(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
