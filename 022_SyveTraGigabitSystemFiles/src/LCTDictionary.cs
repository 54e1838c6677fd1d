using SyveTra.GigabitSystem.Common;
using Nova.Xml;
using System;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace SyveTra.GigabitSystem.Files
{
    ///<summary>
    ///Set station version information in head card flash file.
    ///</summary>
    public partial class LCTDictionary : XmlFile
    {
        /// <summary> 
        /// Configuration File Label, to show this file information
        /// </summary>
        public string Ver { get; set; }
        /// <summary>
        /// Gets the total number of items in the configuration. 
        /// </summary>
        /// <param name="count">Total number of options that are configurable.</param>
        public void GetVersionInfoCount(out int count)
        {
            // Only children whose suffix is a defined VersionTypeEnum value are counted. Other
            // children are skipped.
            if (!Load())
            {
                count = 0;
                return;
            }

            XmlNode root = Root;
            count = 0;
            if (root != null)
            {
                XmlNodeList nodes = root.ChildNodes;
                for (int i = 0; i < nodes.Count; ++i)
                {
                    // Names are "Item" plus the tag in 8 hex digits, as AddVersionInfo writes
                    // them. Substring(4) drops the "Item" prefix.
                    uint type = Convert.ToUInt32(nodes[i].Name.Substring(4), 16);

                    Type versionEnumType = typeof(MonitorDataType.VersionTypeEnum);
                    bool reInt = Enum.IsDefined(versionEnumType, type);
                    if (reInt)
                    {
                        count++;
                    }
                }
            }
            else
            {
                // A null root throws, while a failed load reports 0.
                throw new XmlException(string.Format(Resources.Exceptions.Get("FILENOTFORMAT"), FileName));
            }
        }
        /// <summary>
        /// Gets the single item information according to the index.
        /// </summary>
        /// <param name="itemIndex">The index of version item in version items list. </param>
        /// <returns>return true if the properties are getted successfully,otherwise return false. </returns>
        public bool GetVersionInfo(int itemIndex, ref VersionInfo itemInfo)
        {
            if (!Load())
            {
                return false;
            }

            XmlNode root = Root;
            if (root != null)
            {
                XmlNodeList nodes = root.ChildNodes;
                Type versionEnumType = typeof(MonitorDataType.VersionTypeEnum);

                for (int i = 0; i < nodes.Count; ++i)
                {
                    uint type = Convert.ToUInt32(nodes[i].Name.Substring(4), 16);
                    bool reInt = Enum.IsDefined(versionEnumType, type);

                    // itemIndex is offset by 7 from the stored tag: itemIndex 0 matches tag 7,
                    // i.e. "Item00000007". IsHasStrKey uses the same offset.
                    if ((itemIndex + 7) == type)
                    {
                        if (reInt)
                        {
                            XmlNodeList node = nodes[i].ChildNodes;
                            // itemInfo is replaced only on a match. On a false return, the
                            // caller's reference is left as passed in.
                            itemInfo = new VersionInfo(string.Empty, type, null);
                            if (node != null)
                            {
                                for (int j = 0; j < node.Count; ++j)
                                {
                                    switch (node[j].Name)
                                    {
                                        case "Description":
                                            {
                                                itemInfo.Desc = node[j].InnerText;
                                                break;
                                            }

                                        case "Value":
                                            {
                                                itemInfo.Value = node[j].InnerText;
                                                break;
                                            }

                                        default:
                                            break;
                                    }
                                }
                            }
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        private string IsHasStrKey(string[] strs, string[] proValue, string str)
        {
            uint tag;
            bool reInt;
            Type versionEnumType = typeof(MonitorDataType.VersionTypeEnum);

            // HexNumber accepts bare hex digits without a "0x" prefix, for example "1A" gives 26.
            reInt = UInt32.TryParse(str, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tag);
            if (reInt)
            {
                tag = Convert.ToUInt32(str, 16);
                reInt = Enum.IsDefined(versionEnumType, tag);
                if (reInt)
                {
                    // proValue must hold one entry per defined tag, starting at tag 7. For
                    // example, tag 0x0A reads proValue[3]. Non-hex or undefined strings are
                    // returned unchanged.
                    return proValue[tag - 7];
                }
            }
            return str;
        }

        /// <summary>
        /// Add the new item properties.
        /// </summary>
        /// <param name="itemInfo">The property of this item. </param>
        public bool AddVersionInfo(VersionInfo itemInfo)
        {
            if (itemInfo == null || !Load())
            {
                return false;
            }

            XmlNode root = Root;
            // The tag is written as 8 hex digits. The value element takes its name from Valkey,
            // whereas GetVersionInfo reads a value back only from an element named "Value".
            XmlElement elem = GetElement(string.Empty, string.Format("Item{0:X8}", itemInfo.Tag), ValueNodeNames);

            if (elem == null)
            {
                return false;
            }

            SetElement(elem, DescriptionNodeName, ValueAttribute, itemInfo.Desc);
            SetElement(elem, itemInfo.Valkey, ValueAttribute, itemInfo.Value);

            root.AppendChild(elem);
            if (0 != root.ChildNodes.Count)
            {
                root.AppendChild(CreateComment(string.Empty));
            }
            return Save();
        }

        /// <summary>
        /// Remove the item according to item index in itemInfo list.
        /// </summary>
        /// <param name="itemIndex">The index of the version item wait for remove.</param>
        public bool RemoveVersionInfo(int itemIndex)
        {
            VersionInfo itemInfo = null;
            GetVersionInfo(itemIndex, ref itemInfo);
            // A null itemInfo here means no entry has the requested itemIndex.
            if (itemInfo == null || !Load())
            {
                return false;
            }

            XmlNode root = Root;
            XmlNodeList nodes = root.ChildNodes;

            for (int i = 0; i < nodes.Count; ++i)
            {
                int type = Convert.ToInt32(nodes[i].Name.Substring(4), 16);
                if ((type) == (itemInfo.Tag))
                {
                    // Load reads the file without its separator comments, so only the entry is removed.
                    root.RemoveChild(nodes[i]);
                    return Save();
                }
            }
            return false;
        }


    }
}
