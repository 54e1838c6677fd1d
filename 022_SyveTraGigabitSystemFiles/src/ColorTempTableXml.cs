/*
 * Reads and edits a colour-temperature table kept in an XML document, where each "ColorTemp"
 * element is one segment and its second child holds a comma-separated brightness list whose first
 * entry becomes the base Value and whose remaining entries are range brightness levels. Each
 * public method first collects the "ColorTemp" elements through XmlUtility, then either turns them
 * into ColorTempTable, ColorTempSegment and ColorTempBrightInfo objects or writes changes straight
 * into the nodes. Segment and brightness indexes are positions in document order, so any add,
 * insert or remove shifts the indexes later calls must use. The segment-level add and insert
 * methods build the list text by appending each ColorTempBrightInfo's range values after the
 * segment's base value.
 */
namespace SyveTra.GigabitSystem.Files
{
    using Nova.Xml;
    using SyveTra.GigabitSystem.Common;
    using System;
    using System.Collections.Generic;
    using System.Xml;

    public class ColorTempTableXml : XmlFile
    {
        public string Tag { get; set; }

        #region 获取得到

        /// <summary>
        /// 获取指定序号的色温值
        /// </summary>
        public bool GetColorTempValue(int clrTempIndex, ref string clrTempValue)
        {
            XmlNodeList clrTempInfoNodeary;

            // The lookup's return value is ignored here, so the count check below is the only
            // guard; only the upper bound is checked, and a negative index is not rejected.
            XmlUtility.FindingNodeByName(Document, "ColorTemp", out clrTempInfoNodeary);
        
            if (clrTempIndex >= clrTempInfoNodeary.Count)
            {
                return false;
            }
          
            string[] value;
            // The "Value" element's text comes back as an array and only its first element is
            // returned.
            XmlUtility.GetElementStringValue(clrTempInfoNodeary[clrTempIndex], "Value", out value);
            clrTempValue = value[0];
            return true;
        }

        public bool SetColorTempValue(int clrTempIndex, string clrTempValue)
        {
            XmlNodeList clrTempInfoNodeary;

            XmlUtility.FindingNodeByName(Document, "ColorTemp", out clrTempInfoNodeary);

            if (clrTempIndex >= clrTempInfoNodeary.Count)
            {
                return false;
            }

            // Overwrites the "Value" element of the chosen segment in place; nothing else in the
            // node changes.
            XmlUtility.SetElementValue(clrTempInfoNodeary[clrTempIndex], "Value", clrTempValue);
            return true;
        }

        /// <summary>
        /// 获取指定色温下指定序号的亮度值
        /// </summary>
        public bool GetBrightValue(int clrTempIndex, int brightIndex, ref int brightValue)
        {
            XmlNodeList clrTempInfoNodeary;

            XmlUtility.FindingNodeByName(Document, "ColorTemp", out clrTempInfoNodeary);
            XmlNode clrTempInfoNode = clrTempInfoNodeary[clrTempIndex];

            // The limit is the node's child count minus one, the same count GetBrightCount
            // reports; for a node with 6 children, brightIndex 0 to 4 passes.
            if (brightIndex >= clrTempInfoNode.ChildNodes.Count - 1)
            {
                
                return false;
            }

            // The split list is indexed directly, without skipping its first entry, so brightIndex
            // 0 reads the base value; for "50,10,20" and brightIndex 1 the result is 10.
            string[] brightInfoNodeary = clrTempInfoNode.ChildNodes[1].InnerText.Split(',');

            // A non-numeric entry makes the method return false; TryParse has already set
            // brightValue to 0.
            if (!int.TryParse(brightInfoNodeary[brightIndex], out brightValue))
            {
                return false;
            }

            return true;
        }

        public bool SetBrightValue(int clrTempIndex, int brightIndex, int brightValue)
        {
            XmlNodeList clrTempInfoNodeary;

            XmlUtility.FindingNodeByName(Document, "ColorTemp", out clrTempInfoNodeary);
            XmlNode clrTempInfoNode = clrTempInfoNodeary[clrTempIndex];

            // Same bound as GetBrightValue, so the get and set pair accept the same indexes.
            if (brightIndex >= clrTempInfoNode.ChildNodes.Count - 1)
            {
                return false;
            }

            string[] brightInfoNodeary = clrTempInfoNode.ChildNodes[1].InnerText.Split(',');
           
            // Replaces one entry of the split list, using the same direct index as GetBrightValue:
            // for "50,10,20", brightIndex 2 and value 35, the list becomes "50,10,35".
            brightInfoNodeary[brightIndex] = brightValue.ToString();
            string clrTempBrightInfo = null;
            // Rejoins the entries with commas and no comma before the first, giving the same
            // format the split read; the text is written back to the second child below.
            for (int i = 0; i < brightInfoNodeary.Length; i++)
            {
                if (i != 0)
                {
                    clrTempBrightInfo += ",";
                }
                clrTempBrightInfo += brightInfoNodeary[i];
            }
            clrTempInfoNode.ChildNodes[1].InnerText = clrTempBrightInfo;
            return true;
        }

        /// <summary>
        /// 获取得到当前色温表中所有色温数量
        /// </summary>
        public bool GetColorTempCount(out int count)
        {
            count = 0;
            XmlNodeList colorTempary;

            // On a failed lookup the method returns false and count stays 0.
            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            count = colorTempary.Count;
            return true;
        }

        /// <summary>
        /// 获取得到当前色温值对应亮度等级下档点数
        /// </summary>
        public bool GetBrightCount(int colorTempIndex, out int count)
        {
            count = 0;
            XmlNodeList colorTempary;

            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            if (colorTempIndex >= colorTempary.Count)
            {
                return false;
            }

            // Children after the first are counted, so the result matches the bound GetBrightValue
            // and SetBrightValue check.
            count = colorTempary[colorTempIndex].ChildNodes.Count - 1;
            return true;
        }

        /// <summary>
        /// 获取整个色温表信息
        /// </summary>
        public bool GetColorTempTableInfo(out ColorTempTable clrTempTable)
        {
            clrTempTable = new ColorTempTable();
            XmlNodeList colorTempary;

            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            // Segments are read in document order; the first segment whose properties or
            // brightness list cannot be read stops the loop and returns false, leaving the table
            // partly filled.
            foreach (XmlNode colorTemp in colorTempary)
            {
                string[] proValue;

                if (!GetColorTempPropertyByNode(colorTemp, out proValue))
                {
                   return false;
                }

                ColorTempBrightInfo brightInfo = new ColorTempBrightInfo();

                // All brightness entries of the node go into one ColorTempBrightInfo, so each
                // segment built here holds exactly one BrightInfo item.
                if (!GetBrightInfoFormString(proValue, ref brightInfo))
                {
                  return false;
                }

                // Value, Shows and Name come from property positions 0, 2 and 3; positions 2 to 4
                // are also read as the gains inside GetBrightInfoFormString.
                ColorTempSegment clrTempInfo = new ColorTempSegment
                {
                    Value = proValue[0],
                    Shows = proValue[2],
                    Name = proValue[3]
                };

                clrTempInfo.BrightInfo.Add(brightInfo);

                // 获取并添加色温信息
                clrTempTable.ColorTempInfoList.Add(clrTempInfo);
            }

            return true;
        }

        /// <summary>
        /// 根据指定序号的色温信息
        /// </summary>
        public bool GetColorTempInfoByIndex(int colorTempSegmentIndex, out ColorTempSegment clrTempInfo)
        {
            clrTempInfo = new ColorTempSegment();
            XmlNodeList colorTempary;

            // 获取色温节点列表
            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            if (colorTempSegmentIndex >= colorTempary.Count)
            {
                return false;
            }

            string[] proValue;
            // The results of the two helper calls are not checked, so once the index is in range
            // the method returns true.
            GetColorTempPropertyByNode(colorTempary[colorTempSegmentIndex], out proValue);
            ColorTempBrightInfo brightInfo = new ColorTempBrightInfo();
            GetBrightInfoFormString(proValue, ref brightInfo);
            clrTempInfo = new ColorTempSegment
            {
                Value = proValue[0],
                Shows = proValue[2],
                Name = proValue[3]
            };
            
            clrTempInfo.BrightInfo.Add(brightInfo);

            return true;
        }

        /// <summary>
        /// 根据指定色温值获取色温信息
        /// </summary>
        public bool GetColorTempInfoByValue(string colorTempValue, out ColorTempSegment clrTempInfo)
        {
            clrTempInfo = new ColorTempSegment();
            XmlNodeList colorTempary;

            // 获取色温节点列表
            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            // String inequality is an ordinal, case-sensitive comparison, so the value must match
            // the node's text exactly; the first matching segment is returned.
            foreach (XmlNode colorTemp in colorTempary)
            {
                string[] proValue;

                if (!GetColorTempPropertyByNode(colorTemp, out proValue))
                {
                    return false;
                }

                if (colorTempValue != proValue[0])
                {
                    continue;
                }
                
                ColorTempBrightInfo brightInfo = new ColorTempBrightInfo();

                if (!GetBrightInfoFormString(proValue, ref brightInfo))
                {
                    return false;
                }

                clrTempInfo = new ColorTempSegment
                {
                    Value = proValue[0],
                    Shows = proValue[2],
                    Name = proValue[3]
                };
               
                clrTempInfo.BrightInfo.Add(brightInfo);

                return true;
            }

            return true;
        }

        /// <summary>
        /// 根据指定序号的色温下对应亮度信息
        /// </summary>
        public bool GetColorTempBrightInfoByIndex(int colorTempSegmentIndex,
                                                int colorTempBrightIndex,
                                                out ColorTempBrightInfo clrTempBrightInfo)
        {
            clrTempBrightInfo = new ColorTempBrightInfo();
            XmlNodeList colorTempary;

            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            if (colorTempSegmentIndex >= colorTempary.Count)
            {
                return false;
            }

            string[] proValue;
            GetColorTempPropertyByNode(colorTempary[colorTempSegmentIndex],out proValue);

            // Brightness entries are allowed up to the property count minus five, the bound also
            // used by InsertColorTempBrightInfo and RemoveBrightInfo.
            if (colorTempBrightIndex >= proValue.Length - 5)
            {
                return false;
            }
            // Builds a copy of the properties whose list keeps only the base value and the
            // selected entry, so the result has RangeNum 1: for "50,10,20,30" and index 1 the
            // copied list is "50,20".
            string[] brightInfo = proValue[1].Split(',');
            // Cloning keeps the node's property array unchanged while the list slot is replaced.
            string[] tempInfo = (string[])proValue.Clone();
            tempInfo[1] = brightInfo[0] + "," + brightInfo[colorTempBrightIndex + 1];
            if (!GetBrightInfoFormString(tempInfo, ref clrTempBrightInfo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取色温表指定色温值的一组亮度档位
        /// </summary>
        public bool GetColorTempBrightInfoByValue(string colorTempValue,
                                                    int brightValue,
                                                    out ColorTempBrightInfo clrTempBrightInfo)
        {
            clrTempBrightInfo = new ColorTempBrightInfo();
            XmlNodeList colorTempary;

            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            foreach (XmlNode colorTemp in colorTempary)
            {
                string[] proValue;

                if (!GetColorTempPropertyByNode(colorTemp, out proValue))
                {
                    return false;
                }

                if (colorTempValue != proValue[0])
                {
                    continue;
                }

                // A matching segment needs at least five properties, because
                // GetBrightInfoFormString reads positions 1 to 4.
                if (proValue.Length < 5)
                {
                    return false;
                }
                string[] brightInfo = proValue[1].Split(',');     
                // Each range entry is tried on its own, paired with the base value; the loop stops
                // at the first entry whose value equals brightValue, and if none matches the out
                // value holds the info built for the last entry.
                for (int i = 1; i < brightInfo.Length; i++)
                {
                    string[] tempInfo = (string[])proValue.Clone();
                    tempInfo[1] = brightInfo[0] + "," + brightInfo[i];
                    if (!GetBrightInfoFormString(tempInfo, ref clrTempBrightInfo))
                    {
                        return false;
                    }

                    // With a two-entry list, RangeBrightInfo holds exactly one value, so index 0
                    // is the entry under test.
                    if (clrTempBrightInfo.RangeBrightInfo[0] == brightValue)
                    {
                        break;
                    }
                } 
               
                return true;
            }

            return true;
        }

        /// <summary>
        /// 根据提供的属性值，获取色温对应亮度信息
        /// </summary>
        private bool GetBrightInfoFormString(string[] proValue, ref ColorTempBrightInfo brightInfo)
        {
     
            // The list's first entry becomes Value and the rest fill RangeBrightInfo in order:
            // "50,10,20" gives Value 50, RangeNum 2 and ranges [10, 20].
            string[] brightInfoValue = proValue[1].Split(',');

            // Convert.ToInt16 throws on text that is not a number or lies outside the Int16 range;
            // the exception reaches the caller, because the method itself only returns true.
            brightInfo = new ColorTempBrightInfo
            {
                Rngain = Convert.ToInt16(proValue[2]),
                Gngain = Convert.ToInt16(proValue[3]),
                Bngain = Convert.ToInt16(proValue[4]),
                Value = Convert.ToInt16(brightInfoValue[0]),
                RangeNum = brightInfoValue.Length - 1,
                RangeBrightInfo = new List<int>()
            };


            for (int i = 1; i < brightInfoValue.Length; i++)
            {
                brightInfo.RangeBrightInfo.Add(Convert.ToInt32(brightInfoValue[i]));
            }
       
            return true;
        }

        #endregion

        #region 增加方法
        /// <summary>
        /// 新增一个色温表
        /// </summary>
        public bool AddColorTempTable(ColorTempTable clrTempTable)
        {
            XmlNode rootNode;

            // The root is where each new "ColorTemp" element is attached, so its absence fails the
            // call before anything is added.
            if (!XmlUtility.GetRootNode(ColorTempTableXml.Document, out rootNode))
            {
                return false;
            }

            // One new "ColorTemp" element is appended per segment, in list order; a failure
            // partway leaves the elements already added in the document.
            for (int i = 0; i < clrTempTable.ColorTempInfoList.Count; i++)
            {
                    XmlNode colorTempNode;

                    if (!AddSectionNode(rootNode, "ColorTemp", out colorTempNode))
                    {
                        return false;
                    }

                    // The name array and value array are matched by position when written, so slot
                    // 1 must be the brightness list.
                    string[] informationName = clrTempTable.GetColorTempSegmentInformation(i);
                    string[] informationValue = clrTempTable.GetColorTempSegmentInformationValue(i);
                  
                    
                    {
                        try
                        {
                            for (int j = 0; j < clrTempTable.ColorTempInfoList[i].BrightInfo.Count; j++)
                            {
                                // Each BrightInfo's range values are appended after the existing
                                // slot-1 text with a leading comma: base "50" with ranges [10, 20]
                                // becomes "50,10,20".
                                informationValue[1] += Convert.ToString(",") + string.Join(",", clrTempTable.ColorTempInfoList[i].BrightInfo[j].RangeBrightInfo);

                            }
                            // The element was added before this write, so if an exception is
                            // caught here the empty element stays in the document.
                            XmlUtility.SetElementValue(colorTempNode, informationName,informationValue);
                        }
                            
                      
                        catch
                        {
                            return false;
                        }
                        
                    }
            }
            
            return true;
        }

        /// <summary>
        /// 增加一个色温信息
        /// </summary>
        public bool AddColorTempInfo(ColorTempSegment clrTempInfo)
        {
            XmlNode colorTempNode;
            XmlNode rootNode;

            // Same steps as one iteration of AddColorTempTable, for a single segment added at the
            // end.
            if (!XmlUtility.GetRootNode(ColorTempTableXml.Document, out rootNode))
            {
                return false;
            }

            if (!AddSectionNode(rootNode, "ColorTemp", out colorTempNode))
            {
                return false;
            }

            string[] informationName = clrTempInfo.GetColorTempSegmentInformation();
            string[] informationValue = clrTempInfo.GetColorTempSegmentInformationValue();

            for (int j = 0; j < clrTempInfo.BrightInfo.Count; j++)
            {
                informationValue[1] += Convert.ToString(",") + string.Join(",", clrTempInfo.BrightInfo[j].RangeBrightInfo);
            }

            XmlUtility.SetElementValue(colorTempNode, informationName, informationValue);
            return true;
        }

        /// <summary>
        /// 增加色温对应亮度信息
        /// </summary>
        public bool AddColorTempBrightInfo(int colorTempSegmentIndex,
                                                ColorTempBrightInfo brightInfo)
        {
            XmlNodeList colorTempary;

            // This list lookup only checks that the index is in range; the node itself is found
            // again below by index.
            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempary))
            {
                return false;
            }

            if (colorTempSegmentIndex >= colorTempary.Count)
            {
                return false;
            }

            string[] proValue;
            GetColorTempPropertyByNode(colorTempary[colorTempSegmentIndex], out proValue);

            string[] brightInfoName = new string[] { "Set", 
                                                                "Rngain", 
                                                                "Gngain", 
                                                                "Bngain" };
       
            
            string[] brightInfoValue = new string[4];

            // GetBrightProperty replaces the array, in the same Set, Rngain, Gngain, Bngain order
            // as brightInfoName.
            GetBrightProperty(brightInfo, ref brightInfoValue);

            XmlNode colorTempSegmentNode;
            // The overload with an index returns the single "ColorTemp" node at that position.
            if (! XmlUtility.FindingNodeByName(ColorTempTableXml.Document, // XML文档对象
                                            "ColorTemp", // 节点名称
                                           out colorTempSegmentNode,
                                          colorTempSegmentIndex))// 索引号
            {
                return false;
            }



            // Adds the new value to the end of the list in the second child. The
            // four named elements written below then overwrite any existing values.
            colorTempSegmentNode.ChildNodes[1].InnerText = colorTempSegmentNode.ChildNodes[1].InnerText + "," + brightInfo.Value;

            // Returns false if the named elements cannot be written; by then the brightness list
            // has already been extended.
            if (!XmlUtility.SetElementValue(colorTempSegmentNode, brightInfoName, brightInfoValue))
            {

                return false;
            }
            return true;
        }
        #endregion

        #region 插入方法

        /// <summary>
        /// 插入一个色温表
        /// </summary>
        public bool InsertColorTempTable(int insertPos, ColorTempTable clrTempTable)
        {
            XmlNode rootNode;
            if (!XmlUtility.GetRootNode(ColorTempTableXml.Document, out rootNode))
            {
                return false;
            }

            // Walking the list from its end and moving each new node to the same position keeps
            // the segments in list order, provided each move puts the node ahead of whatever held
            // that position.
            for (int i = clrTempTable.ColorTempInfoList.Count - 1; i >= 0; i--)
            {
                XmlNode colorTempNode;

                // Each node is first appended at the end of the root and only then moved, so a
                // failed move leaves it at the end.
                if (!AddSectionNode(rootNode, "ColorTemp", out colorTempNode))
                {
                    return false;
                }

                string[] informationName = clrTempTable.GetColorTempSegmentInformation(i);
                string[] informationValue = clrTempTable.GetColorTempSegmentInformationValue(i);

                           for (int j = 0; j < clrTempTable.ColorTempInfoList[i].BrightInfo.Count; j++)
                            {
                                informationValue[1] += Convert.ToString(",") + string.Join(",", clrTempTable.ColorTempInfoList[i].BrightInfo[j].RangeBrightInfo);
                            }
                            // The node is moved before its values are written, unlike
                            // InsertColorTempInfo's order of writing.
                            if (!XmlUtility.MoveNode(colorTempNode, insertPos))
                            {
                                return false;
                            }

                            XmlUtility.SetElementValue(colorTempNode, informationName, informationValue);




            }

            return true;
        }
        /// <summary>
        /// 插入一个色温信息
        /// </summary>
        public bool InsertColorTempInfo(int insertPos, ColorTempSegment clrTempInfo)
        {

            XmlNode colorTempNode;
            XmlNode rootNode;

            if (!XmlUtility.GetRootNode(ColorTempTableXml.Document, out rootNode))
            {
                return false;
            }

            if (!AddSectionNode(rootNode, "ColorTemp", out colorTempNode))
            {
                return false;
            }

            // The new element is appended and then moved to insertPos before its elements are
            // filled in; if the move fails the empty element stays at the end.
            if (!XmlUtility.MoveNode(colorTempNode, insertPos))
            {
                return false;
            }
            string[] informationName = clrTempInfo.GetColorTempSegmentInformation();
            string[] informationValue = clrTempInfo.GetColorTempSegmentInformationValue();

            // Builds the brightness list the same way as AddColorTempInfo: base value, then each
            // BrightInfo's ranges after a comma.
            for (int j = 0; j < clrTempInfo.BrightInfo.Count; j++)
            {
                informationValue[1] += Convert.ToString(",") + string.Join(",", clrTempInfo.BrightInfo[j].RangeBrightInfo);
            }

            XmlUtility.SetElementValue(colorTempNode, informationName, informationValue);

            return true;
        }

        /// <summary>
        /// 插入色温对应亮度信息
        /// </summary>
        public bool InsertColorTempBrightInfo(int colorTempSegmentIndex,
                                                int colorTempBrightIndex,
                                                ColorTempBrightInfo brightInfo)
        {
            XmlNode colorTempNode;
            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempNode, colorTempSegmentIndex))
            {
                return false;
            }

            string[] proValue;
            GetColorTempPropertyByNode(colorTempNode, out proValue);
            // Uses the same bound as GetColorTempBrightInfoByIndex, so only an existing entry
            // position can be chosen for insertion.
            if (colorTempBrightIndex >= proValue.Length - 5)
            {
                return false;
            }

            string[] brightInfoName = new string[]
            {
                "Set", 
                "Rngain", 
                "Gngain", 
                "Bngain"
            };
            string[] brightInfoValue = new string[4];
            GetBrightProperty(brightInfo, ref brightInfoValue);

            // 在指定位置插入亮度值
            List<string> tempInfoValue = new List<string>(colorTempNode.ChildNodes[1].InnerText.Split(','));
            // List.Insert accepts an index equal to the count, so inserting right after the last
            // entry is allowed.
            if (colorTempBrightIndex + 1 > tempInfoValue.Count)
            {
                return false;
            }
            // The +1 keeps the base value first: "50,10,20" with index 0 and value 30 becomes
            // "50,30,10,20".
            tempInfoValue.Insert(colorTempBrightIndex + 1, brightInfo.Value.ToString());
            colorTempNode.ChildNodes[1].InnerText = string.Join(",", tempInfoValue);

            // After the list is updated, the Set and gain elements are overwritten with the
            // inserted info's values.
            if (!XmlUtility.SetElementValue(colorTempNode, brightInfoName, brightInfoValue))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 移除方法	

        /// <summary>
        /// The ref array is replaced with a new four-element array, so the caller's pre-allocated
        /// array is discarded; the order must match the Set, Rngain, Gngain, Bngain name arrays.
        /// </summary>
        private void GetBrightProperty(ColorTempBrightInfo brightInfo, ref string[] brightInfoVaule)
        {
           
            brightInfoVaule = new string[] { 
                                            brightInfo.Value.ToString(), 
                                            brightInfo.Rngain.ToString(), 
                                            brightInfo.Gngain.ToString(), 
                                            brightInfo.Bngain.ToString() 
                                            };
        }

        /// <summary>
        /// 在色温表中移除指定的色温信息
        /// </summary>
        public bool RemoveColorTempInfo(int colorTempSegmentIndex)
        {
            XmlNodeList  colorTempAry;

            // 获取所有色温节点
            if (!XmlUtility.FindingNodeByName(ColorTempTableXml.Document, "ColorTemp", out colorTempAry))
            {
                return false;
            }

            if (colorTempSegmentIndex >= colorTempAry.Count)
            {
                return false;
            }

            // The node is removed through its parent; later segments each move down one index.
            colorTempAry[colorTempSegmentIndex].ParentNode.RemoveChild(colorTempAry[colorTempSegmentIndex]);
            

            return true;
        }

        /// <summary>
        /// 在色温信息中移除指定的亮度信息
        /// </summary>
        public bool RemoveBrightInfo(int colorTempSegmentIndex, int brightIndex)
        {
            XmlNodeList colorTempAry;

            // 获取整个色温信息节点列表
            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempAry))
            {
                return false;
            }

            if (colorTempSegmentIndex >= colorTempAry.Count)
            {
                return false;
            }

            string[] proValue;
            GetColorTempPropertyByNode(colorTempAry[colorTempSegmentIndex], out proValue);

            // The property-count bound is checked first, then the actual list length below, so
            // both must allow the index.
            if (brightIndex >= proValue.Length - 5)
            {
                return false;
            }

            // 获取指定的色温信息节点
            XmlNode colorTempNode = colorTempAry[colorTempSegmentIndex];
            List<string> tempInfoValue = new List<string>(colorTempNode.ChildNodes[1].InnerText.Split(','));
            // The +1 skips the base value, and the entry at brightIndex + 1 must exist.
            if (brightIndex + 1 >= tempInfoValue.Count)
            {
                return false;
            }

            // Removes one range entry and keeps the base value: "50,10,20" with brightIndex 0
            // becomes "50,20".
            tempInfoValue.RemoveAt(brightIndex + 1);
            colorTempNode.ChildNodes[1].InnerText = string.Join(",", tempInfoValue);
            return true;
        }

        /// <summary>
        /// 在色温表中移除指定的色温值的指定亮度信息
        /// </summary>
        public bool RemoveBrightInfo(int colorTempSegmentIndex,
                                            ColorTempBrightInfo brightInfo)
        {
            XmlNodeList colorTempAry;

            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempAry))
            {
                return false;
            }

            if (colorTempSegmentIndex >= colorTempAry.Count)
            {
                return false;
            }

            string[] proValue;
            GetColorTempPropertyByNode(colorTempAry[colorTempSegmentIndex], out proValue);


            // Each range entry is rebuilt as a single-entry info through
            // GetColorTempBrightInfoByIndex, which looks the node up again on each pass.
            for (int i = 0; i < proValue.Length - 5; i++)
            {
                ColorTempBrightInfo brightInfoTemp;
                if (!GetColorTempBrightInfoByIndex(colorTempSegmentIndex, i, out brightInfoTemp))
                {
                    return false;
                }

                // Only the first entry whose info equals the given one is removed, and that
                // removal's result is returned; if none matches, the method returns true without
                // changing anything.
                if (brightInfoTemp.Equals(brightInfo))
                {
                    return RemoveBrightInfo(colorTempSegmentIndex, i);
                }
            }

            return true;
        }

        /// <summary>
        /// 在色温表中移除指定跟色温值的色温信息
        /// </summary>
        public bool RemoveColorTempInfo(ColorTempSegment item)
        {
            XmlNodeList colorTempAry;

            if (!XmlUtility.FindingNodeByName(Document, "ColorTemp", out colorTempAry))
            {
                return false;
            }

            // Builds the item's property values in the same form the add methods write, so they
            // can be compared with the node's properties.
            string[] itemValue = item.GetColorTempSegmentInformationValue();
            for (int j = 0; j < item.BrightInfo.Count; j++)
            {
                itemValue[1] += Convert.ToString(",") + string.Join(",", item.BrightInfo[j].RangeBrightInfo);
            }

            for (int i = 0; i < colorTempAry.Count; i++)
            {
                string[] propValue;
                GetColorTempPropertyByNode(colorTempAry[i], out propValue);

                ColorTempBrightInfo brightInfo = new ColorTempBrightInfo();
                // Every brightness entry of the node goes into one info, so a node can only match
                // an item with exactly one BrightInfo.
                GetBrightInfoFormString(propValue, ref brightInfo);

                List<ColorTempBrightInfo> brightInfoList = new List<ColorTempBrightInfo>();
                brightInfoList.Add(brightInfo);

                // A node matches only if its properties and its brightness info both equal the
                // item's; only the first matching node is removed.
                if (propValue.IsEquals(itemValue) &&
                    brightInfoListEqual(brightInfoList, item.BrightInfo))
                {
                    colorTempAry[i].ParentNode.RemoveChild(colorTempAry[i]);
                    return true;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares two lists position by position: the counts first, then the base value and the
        /// three gains of each pair, then the range values.
        /// </summary>
        private bool brightInfoListEqual(List<ColorTempBrightInfo> CurItem, List<ColorTempBrightInfo> item)
        {
            if (CurItem.Count != item.Count)
            {
                return false;
            }

            for (int j = 0; j < CurItem.Count; j++)
            {
                ColorTempBrightInfo CurColorTempBrightInfo = CurItem[j];
                ColorTempBrightInfo colorTempBrightInfo = item[j];

                if (CurColorTempBrightInfo.Value != colorTempBrightInfo.Value ||
                    CurColorTempBrightInfo.Rngain != colorTempBrightInfo.Rngain ||
                    CurColorTempBrightInfo.Gngain != colorTempBrightInfo.Gngain ||
                    CurColorTempBrightInfo.Bngain != colorTempBrightInfo.Bngain)
                {
                    return false;
                }


                // The loop runs over the first list's RangeNum, so the second list's
                // RangeBrightInfo must have at least that many entries.
                for (int i = 0; i < CurColorTempBrightInfo.RangeNum; i++)
                {
                    if (CurColorTempBrightInfo.RangeBrightInfo[i] !=
                        colorTempBrightInfo.RangeBrightInfo[i])
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
