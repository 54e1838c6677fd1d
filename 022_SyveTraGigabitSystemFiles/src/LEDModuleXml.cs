using System;
using System.IO;
using System.Text;
using Nova.Xml;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Xml file of the LED module properties.
    /// </summary>
    public partial class ModuleXml : XmlFile
    {
        /// <summary> 
        /// Configuration File Label, to show this file information
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Gets the total number of items in the configuration. 
        /// </summary>
        /// <param name="count">Total number of options that are configurable.</param>
        public void GetModuleCount(out int count)
        {
            if (!Load())
            {
                count = 0;
                return;
            }

            XmlNode root = Root;
            count = 0;

            if (root != null)
            {
                // Every direct child of the root is counted. A null root throws, while a failed
                // load reports 0.
                count = root.ChildNodes.Count;
            }
            else
            {
                throw new XmlException(string.Format(Resources.Exceptions.Get("FILENOTFORMAT"), FileName));
            }
        }

        /// <summary>
        /// Gets the single item information according to the index.
        /// </summary>
        /// <param name="itemIndex">The index of module in module items list. </param>
        /// <returns>return true if the properties are getted successfully,otherwise return false. </returns>
        public bool GetModuleItem(int itemIndex, ref LEDModuleProperty itemInfo)
        {
            if (!Load())
            {
                return false;
            }

            XmlNode root = Root;
            if (root != null)
            {
                XmlNodeList nodes = root.ChildNodes;
                for (int i = 0; i < nodes.Count; ++i)
                {
                    // Names are "Code" plus TypeIndex in decimal, not hex. For example, 0x01010100
                    // gives "Code16843008". A decimal value above int.MaxValue throws
                    // OverflowException here.
                    if (itemIndex == Convert.ToInt32((nodes[i].Name.Substring(4))))
                    {
                        XmlNodeList node = nodes[i].ChildNodes;
                        if (node != null)
                        {
                            // itemInfo is replaced only when the matching entry has a child list.
                            // Otherwise the caller's reference stays as passed in.
                            itemInfo = new LEDModuleProperty();

                            for (int j = 0; j < node.Count; ++j)
                            {
                                switch (node[j].Name)
                                {
                                    case "ModuleType":               //正反多层模组：1、2、3（正装物理模组号：0，反装物理模组号：1， 多层物理模组号：2）
                                        {
                                            // The parse bases must match AddModuleItem: Type,
                                            // DetailType and the coefficients are hex, while Cols
                                            // and Rows are decimal.
                                            itemInfo.TypeIndex = Convert.ToUInt32(node[j].InnerText, 16);
                                            break;
                                        }
                                    case "ModuleDetailType":        // 模组类型详细信息： 低八位	图片显示； 高八位 曝光模式和功耗模式；
                                        {
                                            itemInfo.ModuleDetailType = Convert.ToUInt16(node[j].InnerText, 16);
                                            break;
                                        }
                                    case "ModuleCols":
                                        {
                                            itemInfo.ModulePixelCols = Convert.ToInt32(node[j].InnerText, 10);
                                            break;
                                        }
                                    case "ModuleRows":
                                        {
                                            itemInfo.ModulePixelRows = Convert.ToInt32(node[j].InnerText, 10);
                                            break;
                                        }
                                    case "ModuleRedGlobalBrightCoefficient":
                                        {
                                            itemInfo.RGlobalBrghtCoeff = Convert.ToUInt32(node[j].InnerText, 16);
                                            break;
                                        }

                                    case "ModuleGreenGlobalBrightCoefficient":
                                        {
                                            itemInfo.GGlobalBrghtCoeff = Convert.ToUInt32(node[j].InnerText, 16);
                                            break;
                                        }

                                    case "ModuleBlueGlobalBrightCoefficient":
                                        {
                                            itemInfo.BGlobalBrghtCoeff = Convert.ToUInt32(node[j].InnerText, 16);
                                            break;
                                        }

                                    case "ModuleGlobalRateCoefficient":
                                        {
                                            itemInfo.GlobalRateCoeff = Convert.ToUInt32(node[j].InnerText, 16);
                                            break;
                                        }

                                    case "ModuleGlobalLevelMax":
                                        {
                                            itemInfo.GlobalLevelMax = Convert.ToUInt32(node[j].InnerText, 16);
                                            break;
                                        }
                                }
                            }
                        }
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Add the new item properties.
        /// </summary>
        /// <param name="moduleProperty">The property of this item. </param>
        public bool AddModuleItem(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty == null || !Load())
            {
                return false;
            }

            XmlNode root = Root;
            // The element name uses TypeIndex in decimal, while the Type child stores it as X8
            // hex. For example, 0x01010100 gives "Code16843008" with Type "01010100".
            XmlElement elem = GetElement(string.Empty, string.Format("Code{0}", moduleProperty.TypeIndex), ValueNodeNames);

            if (elem == null)
            {
                return false;
            }

            SetElement(elem, TypeNodeName, ValueAttribute, moduleProperty.TypeIndex.ToString("X8"));
            SetElement(elem, DetailTypeNodeName, ValueAttribute, moduleProperty.ModuleDetailType.ToString("X4"));
            SetElement(elem, RowsNodeName, ValueAttribute, moduleProperty.ModulePixelRows.ToString());
            SetElement(elem, ColsNodeName, ValueAttribute, moduleProperty.ModulePixelCols.ToString());
            SetElement(elem, RedGlobalBrightCoeffNodeName, ValueAttribute, moduleProperty.RGlobalBrghtCoeff.ToString("X8"));
            SetElement(elem, GreenGlobalBrightCoeffNodeName, ValueAttribute, moduleProperty.GGlobalBrghtCoeff.ToString("X8"));
            SetElement(elem, BlueGlobalBrightCoeffNodeName, ValueAttribute, moduleProperty.BGlobalBrghtCoeff.ToString("X8"));
            SetElement(elem, GlobalRateCoeffNodeName, ValueAttribute, moduleProperty.GlobalRateCoeff.ToString("X8"));
            SetElement(elem, GlobalLevelMaxNodeName, ValueAttribute, moduleProperty.GlobalLevelMax.ToString("X8"));

            root.AppendChild(elem);
            if (0 != root.ChildNodes.Count)
            {
                root.AppendChild(CreateComment(string.Empty));
            }
            return Save();
        }

        /// <summary>
        /// Insert the new item properties according to the position of insertPos.
        /// </summary>
        /// <param name="insertPos">Insert new item property after this item position</param>
        /// <param name="moduleProperty">The property of this item.</param>
        public bool InsertModuleItem(int insertPos, LEDModuleProperty moduleProperty)
        {
            if (moduleProperty == null || !Load())
            {
                return false;
            }
            XmlNode root = Root;
            XmlElement elem = GetElement(string.Empty, string.Format("Code{0}", moduleProperty.TypeIndex), ValueNodeNames);

            if (elem == null)
            {
                return false;
            }
            SetElement(elem, TypeNodeName, ValueAttribute, moduleProperty.TypeIndex.ToString("X8"));
            SetElement(elem, DetailTypeNodeName, ValueAttribute, moduleProperty.ModuleDetailType.ToString("X4"));
            SetElement(elem, RowsNodeName, ValueAttribute, moduleProperty.ModulePixelRows.ToString());
            SetElement(elem, ColsNodeName, ValueAttribute, moduleProperty.ModulePixelCols.ToString());
            SetElement(elem, RedGlobalBrightCoeffNodeName, ValueAttribute, moduleProperty.RGlobalBrghtCoeff.ToString("X8"));
            SetElement(elem, GreenGlobalBrightCoeffNodeName, ValueAttribute, moduleProperty.GGlobalBrghtCoeff.ToString("X8"));
            SetElement(elem, BlueGlobalBrightCoeffNodeName, ValueAttribute, moduleProperty.BGlobalBrghtCoeff.ToString("X8"));
            SetElement(elem, GlobalRateCoeffNodeName, ValueAttribute, moduleProperty.GlobalRateCoeff.ToString("X8"));
            SetElement(elem, GlobalLevelMaxNodeName, ValueAttribute, moduleProperty.GlobalLevelMax.ToString("X8"));

            XmlNodeList nodes = root.ChildNodes;
            if (nodes.Count <= 0)
            {
                // With an empty root this falls back to AddModuleItem, which reloads the file and
                // builds its own element. The element built above is discarded.
                return AddModuleItem(moduleProperty);
            }
            if (insertPos == 0)//insert item at the start of the configuration list.
            {
                //Does it has other group is the same with this new group?
                for (int i = 0; i < nodes.Count; ++i)
                {
                    // The front-insert check parses names as uint, but the anchor search below
                    // uses int, where a name above int.MaxValue throws OverflowException.
                    uint index = Convert.ToUInt32(nodes[i].Name.Substring(4));
                    if (index == moduleProperty.TypeIndex)
                    {
                        return false;
                    }
                }
                root.InsertBefore(elem, nodes[0]);
                root.InsertAfter(CreateComment(string.Empty), elem);
            }
            else
            {
                int i = 0;
                while (i < nodes.Count)
                {
                    int index = Convert.ToInt32(nodes[i].Name.Substring(4));
                    if (index == moduleProperty.TypeIndex)
                    {
                        return false;
                    }
                    // insertPos is matched against the decimal number in stored names, not a list
                    // position. If no anchor matches, nothing is inserted and false is returned.
                    if (index == insertPos)
                    {
                        for (int j = i + 1; j < root.ChildNodes.Count; ++j)
                        {
                            index = Convert.ToInt32(nodes[j].Name.Substring(4));
                            if (index == moduleProperty.TypeIndex)
                            {
                                return false;
                            }
                        }
                        root.InsertAfter(elem, nodes[i]);
                        root.InsertAfter(CreateComment(string.Empty), elem);
                        break;
                    }
                    ++i;
                }
                if (i >= nodes.Count)
                {
                    return false;
                }
            }
            return Save();
        }

        /// <summary>
        /// Remove the item according to item index in itemInfo list.
        /// </summary>
        /// <param name="itemIndex">The index of the module wait for remove.</param>
        public bool RemoveModuleItem(int itemIndex)
        {
            LEDModuleProperty moduleProperty = null;
            // When no entry matches, moduleProperty stays null, so the overload returns false
            // without touching the file.
            GetModuleItem(itemIndex, ref moduleProperty);

            return RemoveModuleItem(moduleProperty);
        }

        /// <summary>
        /// Remove the item with item property in itemInfo list.
        /// </summary>
        /// <param name="item">The module property wait for remove.</param>
        public bool RemoveModuleItem(LEDModuleProperty item)
        {
            if (item == null || !Load())
            {
                return false;
            }

            XmlNode root = Root;
            XmlNodeList nodes = root.ChildNodes;
            for (int i = 0; i < nodes.Count; ++i)
            {
                if (Convert.ToUInt32(nodes[i].Name.Substring(4)) == item.TypeIndex)
                {
                    // Load reads the file without its separator comments, so only the entry is removed.
                    root.RemoveChild(nodes[i]);
                    return Save();
                }
            }
            return false;
        }

        /// <summary>
        /// Convert byte[] to string 
        /// </summary>
        /// <param name="byt">The byte[] parameter.</param>
        private string ByteConverToString(byte[] byt)
        {
            // A null array gives an empty string. Each byte becomes two uppercase hex digits, for
            // example {0x0A, 0xFF} gives "0AFF".
            if (byt != null)
            {
                StringBuilder builder = new StringBuilder(byt.Length * 2);

                for (int i = 0; i < byt.Length; ++i)
                {
                    builder.Append(byt[i].ToString("X2"));
                }
                return builder.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Convert string to byte[]
        /// </summary>
        /// <param name="strByte">The string parameter.</param>
        private byte[] StringConverByte(string strByte)
        {
            // Spaces are dropped and an odd length is padded with a trailing '0', so "ABC" gives
            // {0xAB, 0xC0}. An empty string gives one zero byte.
            if (strByte != string.Empty)
            {
                if (strByte.Contains(" "))
                {
                    strByte = strByte.Replace(" ", string.Empty);
                }
                int len = strByte.Length;
                if (len % 2 == 1)
                {
                    strByte += "0";
                    ++len;
                }
                byte[] newByte = new byte[len / 2];
                for (int i = 0; i < len; i += 2)
                {
                    newByte[i / 2] = Convert.ToByte(strByte.Substring(i, 2), 16);
                }
                return newByte;
            }
            return new byte[1] { 0x00 };
        }

        /// <summary>
        /// A null on either side, or differing lengths, compares unequal.
        /// </summary>
        private bool ByteEqual(byte[] newByte, byte[] oldByte)
        {
            if (newByte == null || oldByte == null)
            {
                return false;
            }
            if (newByte.Length != oldByte.Length)
            {
                return false;
            }

            for (int i = 0; i < newByte.Length; ++i)
            {
                if (newByte[i] != oldByte[i])
                    return false;
            }
            return true;
        }
        //serilize/Unserilize LEDModulePropertyPacker.
        public static bool SerialToXml(string fileName, LEDModuleProperty moduleProp)
        {
            return true;
        }
        public static bool DeserializeXml(string fileName, ref LEDModuleProperty moduleProp)
        {
            LEDModulePropertyPacker moduleProperty = new LEDModulePropertyPacker();
            // The direct cast throws InvalidCastException if the result is another type.
            // moduleProp is replaced only when an object comes back.
            moduleProperty = (LEDModulePropertyPacker)DeserializeObjectFromXml(moduleProperty.GetType(), fileName);
            if (moduleProperty != null)
            {
                moduleProp = moduleProperty;
            }
            return true;
        }
    }

#if LEDMODULEXML_SHORT_PACKER // not built: a second, shorter copy of LEDModulePropertyPacker; the fuller one in LEDModulePropertyPacker.cs is built
    /// <summary>
    /// XmlSerializer wrapper around LEDModuleProperty, with Config as the root element.
    /// </summary>
    [Serializable]
    [XmlRoot("Config")]
    public class LEDModulePropertyPacker : LEDModuleProperty, IXmlSerializable
    {
        public LEDModulePropertyPacker(LEDModuleProperty moduleProp)
        {
            TypeIndex = moduleProp.TypeIndex;
        }

        public LEDModulePropertyPacker()
        {
            // These defaults apply whenever the serializer creates the object. 0x01010100 is
            // written as "Code16843008".
            TypeIndex = 0x01010100;
            ModuleCols = 16;
            ModuleRows = 16;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // The reader starts on the root element, whose first child is a "Code<decimal>"
            // element. Only TypeIndex is recovered, and the whole root element is consumed.
            reader.ReadStartElement();
            reader.MoveToContent();
            int type = Convert.ToInt32(reader.Name.Substring(4)); 
            this.TypeIndex = (UInt32)type; 
            reader.Skip();
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {  
            // Inside Config, this writes "Code" plus decimal TypeIndex, with a Type child in 8 hex
            // digits, the same layout ModuleXml reads.
            writer.WriteStartElement(String.Format("Code{0}", TypeIndex), "");

            writer.WriteStartElement("Type", "");
            writer.WriteString(TypeIndex.ToString("X8"));
            writer.WriteEndElement();

            writer.WriteEndElement();
        }
    }
#endif
}
