using SyveTra.GigabitSystem.Common;
using Nova.Xml;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace SyveTra.GigabitSystem.Files
{
    public partial class TimeAdjustSchedualConfigFile : XmlFile
    {
        /// <summary> 
        /// Configuration File Label, to show this file information
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Gets the total number of items in the configuration. 
        /// </summary>
        /// <param name="count">Total number of options that are configurable.</param>
        /// <returns>return true if the file is loaded successfully,otherwise return false.</returns>
        public bool GetTimeAdjustSchedualCount(out int count)
        {
            // When loading fails, the count is still set to 0, because an out parameter must be
            // assigned on every return path.
            if (!Load())
            {
                count = 0;
                return false;
            }

            XmlNode root = Root;
            count = 0;
            if (root != null)
            {
                // Every direct child of the root is counted, whatever its name.
                count = root.ChildNodes.Count;
            }

            return true;
        }

        /// <summary>
        /// Gets the single item information according to the index.
        /// </summary>
        /// <param name="index">The index of the schedual item. </param>
        /// <returns>return true if the properties are getted successfully,otherwise return false. </returns>
        public virtual bool GetTimeAdjustSchedualInfo(int index, out TimeAdjustSchedualInfo itemInfo)
        {
            // Assigned first so that every return path hands back a non-null object, including the
            // failure paths.
            itemInfo = new TimeAdjustSchedualInfo();
            if (!Load())
            {
                return false;
            }

            XmlNode rootNode = Root;
            if (rootNode != null)
            {
                XmlNodeList nodes = rootNode.ChildNodes;

                for (int i = 0; i < nodes.Count; ++i)
                {
                    // Each child name is "Schedual" followed by the index as 8 hex digits, so
                    // Substring(8) skips the 8-character prefix. For example, "Schedual0000001A"
                    // gives 26. A shorter name throws ArgumentOutOfRangeException, and non-hex
                    // text throws FormatException.
                    int type = Convert.ToInt32(nodes[i].Name.Substring(8), 16);
                    if (index == type)
                    {
                        itemInfo.Index = index;
                        XmlNodeList node = nodes[i].ChildNodes;
                        if (node != null)
                        {
                            for (int j = 0; j < node.Count; ++j)
                            {
                                switch (node[j].Name)
                                {
                                    case "ExpireDate":
                                        {
                                            itemInfo.ExpireDate = node[j].InnerText;
                                            break;
                                        }

                                    case "ModuleTimeAdjust":
                                        {
                                            // Parsed as base 16 to match the X4 format used when
                                            // writing.
                                            itemInfo.ModuleTimeAdjust = Convert.ToUInt16(node[j].ChildNodes[0].InnerText, 16); // SingleModuleTimeAdjust
                                            break;
                                        }

                                    case "EvenScanParam":
                                        // Each scan block must decode to exactly 120 bytes, which
                                        // is 240 hex digits. Any other length fails the whole
                                        // read, leaving itemInfo partly filled.
                                        byte[] byt = StringConverByte(node[j].ChildNodes[0].InnerText);
                                        if (byt.Length != 120)
                                        {
                                            return false;
                                        }
                                        Array.Copy(byt, itemInfo.EvenScanParam, 120);
                                        break;

                                    case "OddScanParam":
                                        byt = StringConverByte(node[j].ChildNodes[0].InnerText);
                                        if (byt.Length != 120)
                                        {
                                            return false;
                                        }
                                        Array.Copy(byt, itemInfo.OddScanParam, 120);
                                        break;

                                    case "Reserved":
                                        {
                                            itemInfo.Reserved = Convert.ToUInt16(node[j].InnerText, 16);
                                            break;
                                        }
                                }
                            }
                        }

                        // Returns true once the index matches, even when some fields are absent.
                        // Absent fields keep the values from the fresh object.
                        return true;
                    }
                }
            }
            // Reached when the root is null or no child carries the requested index.
            return false;
        }

        /// <summary>
        /// Add the new item properties.
        /// </summary>
        /// <param name="itemInfo">The property of this item. </param>
        public virtual bool AddTimeAdjustSchedualInfo(TimeAdjustSchedualInfo itemInfo)
        {
            if (itemInfo == null || !Load())
            {
                return false;
            }

            XmlNode rootNode = Root;
            // The name is "Schedual" plus the index in 8 uppercase hex digits, for example 26
            // gives "Schedual0000001A". Readers strip exactly 8 characters, so the prefix length
            // must stay 8. No duplicate check is made here, and the entry always goes to the end.
            XmlElement elem = GetElement(string.Empty, string.Format("Schedual{0:X8}", itemInfo.Index), ValueNodeNames);

            if (elem == null)
            {
                return false;
            }

            SetElement(elem, ExpireDateNodeName, ValueAttribute, itemInfo.ExpireDate);
            // Numeric fields are stored as fixed-width hex, for example 300 gives "012C". The
            // reader parses them with base 16.
            SetElement(elem, ModuleTimeAdjustNodeName, ValueAttribute, itemInfo.ModuleTimeAdjust.ToString("X4"));
            // Each byte becomes two hex digits with no separator, so 120 bytes give 240
            // characters.
            SetElement(elem, EvenScanParamNodeName, ValueAttribute, this.ByteConverToString(itemInfo.EvenScanParam));
            SetElement(elem, OddScanParamNodeName, ValueAttribute, this.ByteConverToString(itemInfo.OddScanParam));
            SetElement(elem, ReservedNodeName, ValueAttribute, itemInfo.Reserved.ToString("X4"));
            rootNode.AppendChild(elem);
            // Each entry is followed by an empty comment node. Insert and the removal code both
            // work on that entry-then-comment layout.
            if (0 != rootNode.ChildNodes.Count)
            {
                rootNode.AppendChild(CreateComment(string.Empty));
            }
            return Save();
        }

        /// <summary>
        /// Insert the new item properties according to the position of insertPos.
        /// </summary>
        /// <param name="insertPos">Insert new item property after this item position</param>
        /// <param name="itemInfo">The property of this item.</param>
        public virtual bool InsertTimeAdjustSchedualInfo(int insertPos, TimeAdjustSchedualInfo itemInfo)
        {
            if (itemInfo == null || !Load())
            {
                return false;
            }
            XmlNode rootNode = Root;
            XmlElement elem = GetElement(string.Empty, string.Format("Schedual{0:X8}", itemInfo.Index), ValueNodeNames);

            if (elem == null)
            {
                return false;
            }
            SetElement(elem, ExpireDateNodeName, ValueAttribute, itemInfo.ExpireDate);
            SetElement(elem, ModuleTimeAdjustNodeName, ValueAttribute, itemInfo.ModuleTimeAdjust.ToString("X4"));
            SetElement(elem, EvenScanParamNodeName, ValueAttribute, this.ByteConverToString(itemInfo.EvenScanParam));
            SetElement(elem, OddScanParamNodeName, ValueAttribute, this.ByteConverToString(itemInfo.OddScanParam));
            SetElement(elem, ReservedNodeName, ValueAttribute, itemInfo.Reserved.ToString("X4"));
            XmlNodeList nodes = rootNode.ChildNodes;
            if (nodes.Count <= 0)
            {
                // With an empty root this falls back to Add, which reloads the file and builds its
                // own element. The element built above is then discarded.
                return AddTimeAdjustSchedualInfo(itemInfo);
            }
            // A value of 0 means the front of the list. Any other value is matched against stored
            // entry indexes, not list positions.
            if (insertPos == 0)//insert item at the start of the list.
            {
                //Does it has other group is the same with this new group?
                for (int i = 0; i < nodes.Count; ++i)
                {
                    int type = Convert.ToInt32(nodes[i].Name.Substring(8), 16);
                    if (type == itemInfo.Index)
                    {
                        return false;
                    }
                }
                // The entry goes in first and the comment after it, keeping the entry-then-comment
                // order.
                rootNode.InsertBefore(elem, nodes[0]);
                rootNode.InsertAfter(CreateComment(string.Empty), elem);
            }
            else
            {
                int i = 0;
                // Nodes before the anchor are checked for a duplicate here, and nodes after it in
                // the inner loop. A duplicate anywhere aborts without changes. If no anchor
                // matches, nothing is inserted and false is returned.
                while (i < nodes.Count)
                {
                    int index = Convert.ToInt32(nodes[i].Name.Substring(8), 16);
                    if (index == itemInfo.Index)
                    {
                        return false;
                    }
                    if (index == insertPos)
                    {
                        for (int j = i + 1; j < rootNode.ChildNodes.Count; ++j)
                        {
                            index = Convert.ToInt32(nodes[j].Name.Substring(8), 16);
                            if (index == itemInfo.Index)
                            {
                                return false;
                            }
                        }
                        rootNode.InsertAfter(elem, nodes[i]);
                        rootNode.InsertAfter(CreateComment(string.Empty), elem);
                        break;
                    }
                    ++i;
                }
                if (i == nodes.Count)
                {
                    return false;
                }
            }
            return Save();
        }

        /// <summary>
        /// Remove the item according to item index in itemInfo list.
        /// </summary>
        /// <param name="itemIndex">The index of the item wait for remove.</param>
        public bool RemoveTimeAdjustSchedualInfo(int itemIndex)
        {
            // The lookup always leaves a non-null info, even when no entry matches. The overload
            // then searches for that info's Index.
            TimeAdjustSchedualInfo timeAdjustSchedualInfo = new TimeAdjustSchedualInfo();

            GetTimeAdjustSchedualInfo(itemIndex, out timeAdjustSchedualInfo);

            return RemoveTimeAdjustSchedualInfo(timeAdjustSchedualInfo);
        }

        /// <summary>
        /// Remove the item with item property in itemInfo list.
        /// </summary>
        /// <param name="item">The item property wait for remove.</param>
        public bool RemoveTimeAdjustSchedualInfo(TimeAdjustSchedualInfo item)
        {
            if (item == null || !Load())
            {
                return false;
            }

            XmlNode rootNode = Root;
            var schedual = rootNode.ChildNodes;
            for (int i = 0; i < schedual.Count; ++i)
            {
                if (Convert.ToInt32(schedual[i].Name.Substring(8), 16) == item.Index)
                {
                    // Load reads the file without its separator comments, so only the entry is removed.
                    rootNode.RemoveChild(schedual[i]);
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
            // {0xAB, 0xC0}. An empty string gives one zero byte, and null throws
            // NullReferenceException at Contains.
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
        /// Compares element by element. A null on either side, or differing lengths, compares
        /// unequal.
        /// </summary>
        private bool IntEqual(byte[] newByte, byte[] oldByte)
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
    }
}
