using System;

namespace RalsaTia.Api.UI
{
    /// <summary>
    /// UI引擎中一个元素的键：容器名加元素名
    /// </summary>
    public struct UIElementKey : IEquatable<UIElementKey>
    {
        public UIElementKey(string containerName, string elementName)
        {
            ContainerName = containerName;
            ElementName = elementName;
        }

        public string ContainerName { get; }

        public string ElementName { get; }

        public bool Equals(UIElementKey other) => string.Equals(ContainerName, other.ContainerName) && string.Equals(ElementName, other.ElementName);

        public override bool Equals(object obj) => obj is UIElementKey other && Equals(other);

        public override int GetHashCode() => ((ContainerName?.GetHashCode() ?? 0) * 397) ^ (ElementName?.GetHashCode() ?? 0);

        public override string ToString() => $"[Container:{ContainerName},Element:{ElementName}]";
    }
}
