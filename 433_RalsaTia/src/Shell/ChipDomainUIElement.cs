using System.Collections.Generic;

namespace RalsaTia.Shell
{
    /// <summary>
    /// 芯片域UI元素：名称、对应的界面对象和子元素
    /// </summary>
    internal class ChipDomainUIElement
    {
        public ChipDomainUIElement(string name, object innerElem, List<ChipDomainUIElement> elements)
        {
            Name = name;
            InnerElement = innerElem;
            Elements = elements;
        }

        public string Name { get; set; }

        public object InnerElement { get; }

        public List<ChipDomainUIElement> Elements { get; set; }
    }
}
