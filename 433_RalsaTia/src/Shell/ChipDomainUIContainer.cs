/*
 * A UI element that holds child elements and the settings for laying them out: padding, items per
 * line and the gaps between items.
 */
using RalsaTia.Shell;
using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片域UI容器对象
    /// </summary>
    internal sealed class ChipDomainUIContainer : ChipDomainUIElement
    {

        /// <summary>
        /// 布局类型
        /// </summary>
        public ELayoutType LayoutType { get; set; } = ELayoutType.Auto;

        /// <summary>
        /// Name and Elements are set again after the base constructor has run.
        /// </summary>
        public ChipDomainUIContainer(string name, object innerElem, List<ChipDomainUIElement> elements) : base(name, innerElem, elements)
        {
            Name = name;
            Elements = elements;
        }
        /// <summary>
        /// With this overload the container starts with its own new, empty child list.
        /// </summary>
        public ChipDomainUIContainer(string name, object innerElem) : this(name, innerElem, new List<ChipDomainUIElement>()) { }
        public float PaddingX { get; set; }
        public float PaddingY { get; set; }
        public int ItemsNumLine { get; set; }
        public float LayoutGapX { get; set; }
        public float LayoutGapY { get; set; }
    }
}
