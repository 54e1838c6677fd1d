using RalsaTia.Common;
using System;
using System.Globalization;
using System.Xml;

namespace RalsaTia.Data
{
    /// <summary>
    /// 芯片UI配置（uidesigner，XML）的读取：
    /// <code>
    /// &lt;uiconfig reference="Winform" language="..."&gt;
    ///   &lt;default elementwidth="100" elementheight="24"/&gt;
    ///   &lt;container name="container_params" layout="Auto" originx="10" originy="10" itemsnumline="3"
    ///              gapx="5" gapy="5" gridwidth="120" gridheight="30"&gt;
    ///     &lt;element name="txt_refresh" type="TextBox" binding="params/Refresh"
    ///              x="0" y="0" width="0" height="0" anchors="Top,Left" dock="None" padding="0"&gt;
    ///       &lt;value name="Text" value="..."/&gt;
    ///       &lt;command name="cmd_apply"/&gt;
    ///       &lt;element .../&gt;
    ///     &lt;/element&gt;
    ///     &lt;command name="cmd_apply" event="Click"/&gt;
    ///   &lt;/container&gt;
    /// &lt;/uiconfig&gt;
    /// </code>
    /// </summary>
    internal static class UIEngineConfigParser
    {
        public static bool LoadChipUIConfigsFromFile(string fileName, out UIConfigData uiConfigData)
        {
            uiConfigData = null;
            if (!FileUtils.ReadBytesFromFile(fileName, out var buffer))
            {
                MessageCenter.PushMessageByType("未能读取UI配置文件：" + fileName, EMessageClass.Error);
                return false;
            }
            try
            {
                var doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(System.Text.Encoding.UTF8.GetString(buffer).TrimStart('\uFEFF'));
                return LoadChipUIConfigsFromXml(doc, out uiConfigData);
            }
            catch (XmlException ex)
            {
                MessageCenter.PushMessageByType("UI配置文件格式错误：" + ex.Message, EMessageClass.Error);
                return false;
            }
        }

        public static bool LoadChipUIConfigsFromXml(XmlDocument doc, out UIConfigData uiConfigData)
        {
            uiConfigData = null;
            var root = doc?.DocumentElement;
            if (root == null || root.Name != "uiconfig")
            {
                MessageCenter.PushMessageByType("UI配置缺少 uiconfig 根节点", EMessageClass.Error);
                return false;
            }
            try
            {
                var data = new UIConfigData();
                data.ConfigParams.UIReference = new UIConfigReference { ReferenceName = root.GetAttribute("reference") };
                data.ConfigParams.LanguageReaderName = root.GetAttribute("language");
                foreach (XmlElement node in root.ChildNodes.OfElements())
                {
                    if (node.Name == "default")
                    {
                        data.ConfigParams.DefaultParams.ElementWidth = ReadFloat(node, "elementwidth");
                        data.ConfigParams.DefaultParams.ElementHeight = ReadFloat(node, "elementheight");
                    }
                    else if (node.Name == "container")
                    {
                        data.UIContainers.Add(ReadContainer(node));
                    }
                }
                uiConfigData = data;
                return true;
            }
            catch (FormatException ex)
            {
                MessageCenter.PushMessageByType("UI配置中存在无效的值：" + ex.Message, EMessageClass.Error);
                return false;
            }
        }

        private static UIContainer ReadContainer(XmlElement node)
        {
            var container = new UIContainer
            {
                Name = node.GetAttribute("name"),
                LayoutType = ReadEnum(node, "layout", ELayoutType.Auto),
                OriginX = ReadFloat(node, "originx"),
                OriginY = ReadFloat(node, "originy"),
                ItemsNumLine = (int)ReadFloat(node, "itemsnumline"),
                LayoutGapX = ReadFloat(node, "gapx"),
                LayoutGapY = ReadFloat(node, "gapy"),
                GridWidth = ReadFloat(node, "gridwidth"),
                GridHeight = ReadFloat(node, "gridheight"),
            };
            foreach (XmlElement child in node.ChildNodes.OfElements())
            {
                if (child.Name == "element")
                    container.Elements.Add(ReadElement(child));
                else if (child.Name == "command")
                    container.Commands.Add(new UICommandDataItem(child.GetAttribute("name"), child.GetAttribute("event")));
            }
            return container;
        }

        private static UIElement ReadElement(XmlElement node)
        {
            var element = new UIElement
            {
                Name = node.GetAttribute("name"),
                ElementType = node.GetAttribute("type"),
                RouteBinding = node.GetAttribute("binding"),
                X = ReadFloat(node, "x"),
                Y = ReadFloat(node, "y"),
                Width = ReadFloat(node, "width"),
                Height = ReadFloat(node, "height"),
                Anchors = ReadEnum(node, "anchors", EAnchors.Default),
                Dock = ReadEnum(node, "dock", EDockStyle.None),
                Padding = StringUtils.ToPadding(node.GetAttribute("padding")),
            };
            foreach (XmlElement child in node.ChildNodes.OfElements())
            {
                switch (child.Name)
                {
                    case "value":
                        element.CustomValues.Add(new ConfigValue(child.GetAttribute("name"), child.GetAttribute("value")));
                        break;
                    case "command":
                        element.Commands.Add(child.GetAttribute("name"));
                        break;
                    case "element":
                        element.Elements.Add(ReadElement(child));
                        break;
                }
            }
            return element;
        }

        private static System.Collections.Generic.IEnumerable<XmlElement> OfElements(this XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                if (node is XmlElement e) yield return e;
            }
        }

        private static float ReadFloat(XmlElement node, string name)
        {
            var text = node.GetAttribute(name);
            if (string.IsNullOrWhiteSpace(text)) return 0f;
            return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static TEnum ReadEnum<TEnum>(XmlElement node, string name, TEnum defaultValue) where TEnum : struct
        {
            var text = node.GetAttribute(name);
            if (string.IsNullOrWhiteSpace(text)) return defaultValue;
            if (Enum.TryParse(text, true, out TEnum value)) return value;
            throw new FormatException($"{name}={text}");
        }
    }
}
