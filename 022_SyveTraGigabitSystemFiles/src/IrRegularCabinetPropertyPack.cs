/*
 * Saves and loads an irregular cabinet as XML through IXmlSerializable. WriteXml emits a Cabinet
 * element holding cabinet-level values and one Module element per entry of ModuleListInCabinet.
 * ReadXml walks the reader, steps into the Config and Cabinet wrappers and hands the ModuleList
 * subtree to ReadSubXmlOfModuleList, which rebuilds the list module by module. Compound module
 * values are packed into single strings on write and unpacked by matching private helpers on read:
 * connection pairs joined with SepConnect and Sep, pixel size and position joined with Sep, and
 * the sector point in Point.ToString form. The static separators are used on both sides, so
 * changing one changes both what is written and which existing files can still be read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Linq;
using SyveTra.GigabitSystem.Common;
using System.Drawing;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 格式锁屏箱体属性：不规则面积
    /// </summary>
    [Serializable]
    [XmlRoot("Config")]
    public class IrRegularCabinetPropertyPack : IrRegularCabinetProperty, IXmlSerializable
    {
        /// <summary>
        /// 模组部分的分隔符
        /// </summary>
        public static char Sep = '-';

        /// <summary>
        /// 连接信息部分的分隔符
        /// </summary>
        public static char SepConnect = '*';

        /// <summary>
        /// Fills the new pack from the given cabinet through CopyTo so it can be written with
        /// WriteXml; a null cabinet throws NullReferenceException here.
        /// </summary>
        public IrRegularCabinetPropertyPack(IrRegularCabinetProperty cabinet)
        {
            cabinet.CopyTo(this);
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the object before
        /// calling ReadXml.
        /// </summary>
        public IrRegularCabinetPropertyPack()
        {

        }
        /// <summary>
        /// 获得扇形点
        /// </summary>
        /// <param name="strValue">字符串信息</param>
        /// <param name="point">扇形点</param>
        /// <returns>结果</returns>
        private bool GetSectorPoint(string strValue, out Point point)
        {
            // Parses the form WriteXml gets from Point.ToString, such as "{X=3,Y=4}": the outer
            // braces are cut, the rest splits at ',' into "X=3" and "Y=4", and the text after each
            // '=' is converted, giving (3,4). The point is zeroed first, so it is (0,0) whenever
            // false is returned.
            point = new Point();
            //去掉两头的大括号
            strValue = strValue.Remove(strValue.Length - 1, 1).Remove(0, 1);

            string[] strInfo = strValue.Split(new char[] { ',' });
            try
            {
                // Any other part count, as with "X=3" alone or "X=3,Y=4,Z=5", gives false.
                if (strInfo.Length != 2)
                {
                    return false;
                }

                string[] strX = strInfo[0].Split('=');
                string[] strY = strInfo[1].Split('=');

                // Each part must hold exactly one '=', so a bare "3" gives false.
                if (strX.Length != 2 || strY.Length != 2)
                {
                    return false;
                }
                // Text that Convert.ToInt32 can't read throws into the catch below, and that turns
                // into a false result.
                point.X = Convert.ToInt32(strX[1]);
                point.Y = Convert.ToInt32(strY[1]);

                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return false;
        }
        /// <summary>
        /// 合并箱体中模组的相关联通信信息（由各个模组的组号和通信口）
        /// </summary>
        /// <param name="groupInfoInCabinet">箱体内模组的数据组信息</param>
        /// <returns>字符串信息</returns>
        private string CombinationConnectInfo(List<ModuleGroupInCabinet> groupInfoInCabinet)
        {
            // Writes groupIndex, SepConnect and connectIndex for each entry and joins entries with
            // Sep. For example, entries (2,1) and (3,0) give "2*1-3*0". An empty list gives an
            // empty string, which GetDataConnectInfo reads back as no entries because its single
            // empty part has no '*'.
            string strResult = "";

            for (int i = 0; i < groupInfoInCabinet.Count; i++)
            {
                // Only the first entry lacks a leading Sep, so the result never starts or ends
                // with a separator.
                if (i == 0)
                {
                    strResult = groupInfoInCabinet[i].groupIndex.ToString() + SepConnect + groupInfoInCabinet[i].connectIndex.ToString();
                }
                else
                {
                    strResult += Sep + groupInfoInCabinet[i].groupIndex.ToString() + SepConnect + groupInfoInCabinet[i].connectIndex.ToString();
                }
            }

            return strResult;
        }
        /// <summary>
        /// 获得连接相关信息
        /// </summary>
        /// <param name="strInfo">连接相关信息</param>
        /// <param name="groupInfoInCabinet">箱体内模组的数据组信息</param>
        private void GetDataConnectInfo(string strInfo, ref List<ModuleGroupInCabinet> groupInfoInCabinet)
        {
            // Reverses CombinationConnectInfo: "2*1-3*0" splits into "2*1" and "3*0", and each
            // becomes one entry. New entries are appended to the list passed in, which isn't
            // cleared first.
            string[] strModInfo = strInfo.Split(new char[] { Sep });
            for (int numModule = 0; numModule < strModInfo.Length; numModule++)
            {
                //某个模组的信息，0：组号，1：通信口号
                string[] strNum = strModInfo[numModule].Split(new char[] { SepConnect });
                // A part without exactly one SepConnect is skipped. So is a part whose group isn't
                // an int or whose connection index isn't a byte (0 to 255). Malformed entries drop
                // out silently instead of failing the load.
                if (strNum.Length != 2)
                {
                    continue;
                }

                // A fresh object is made for each part, so a part that fails midway is discarded
                // whole and never added.
                ModuleGroupInCabinet modGroupInfo = new ModuleGroupInCabinet();
                if (!int.TryParse(strNum[0], out modGroupInfo.groupIndex))
                {
                    continue;
                }
                if (!byte.TryParse(strNum[1], out modGroupInfo.connectIndex))
                {
                    continue;
                }
                groupInfoInCabinet.Add(modGroupInfo);
            }
        }
        /// <summary>
        /// 把分辨率信息合并
        /// </summary>
        /// <param name="pixelCols">行列点数</param>
        /// <param name="pixelRows">行行点数</param>
        /// <returns>合并的字符串</returns>
        private string CombinationModuleSize(int pixelCols, int pixelRows)
        {
            // Packs the size as "cols-rows", so 64 and 32 give "64-32", the form
            // DecomposeModuleSize expects.
            return pixelCols.ToString() + Sep + pixelRows.ToString();
        }
        /// <summary>
        /// 分解某个分辨率信息
        /// </summary>
        /// <param name="strValue">分辨率字符串</param>
        /// <param name="pixelCols">行列点数</param>
        /// <param name="pixelRows">行行点数</param>
        /// <returns>结果</returns>
        private bool DecomposeModuleSize(string strValue, out int pixelCols, out int pixelRows)
        {
            // Both outputs are zeroed first. ReadSubXmlOfModuleList passes the module's own
            // PixelColInCabinet and PixelRowInCabinet as out arguments, so a ModuleSize that fails
            // to parse overwrites them.
            pixelCols = 0;
            pixelRows = 0;
            string[] strInfo = strValue.Split(new char[] { Sep });
            try
            {
                // Exactly two parts are required. "64-32" passes, while "64", or a negative value
                // such as "-64-32" (three parts), returns false.
                if (strInfo.Length != 2)
                {
                    return false;
                }
                // Columns are assigned before rows are parsed, so "64-" leaves pixelCols at 64 and
                // pixelRows at 0 while returning false.
                pixelCols = int.Parse(strInfo[0]);
                pixelRows = int.Parse(strInfo[1]);

                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return false;
        }
        /// <summary>
        /// 把箱体位置信息合并
        /// </summary>
        /// <param name="locationX">箱体位置信息X</param>
        /// <param name="locationY">箱体位置信息Y</param>
        /// <returns>合并的字符串</returns>
        private string CombinationModulePos(int locationX, int locationY)
        {
            // A negative coordinate adds a second '-': X=-5, Y=3 gives "-5-3", which
            // DecomposeModulePos splits at the first '-' after the leading character.
            return locationX.ToString() + Sep + locationY.ToString();
        }
        /// <summary>
        /// 分解箱体位置信息
        /// </summary>
        /// <param name="strValue">箱体位置信息字符串</param>
        /// <param name="locationX">箱体位置信息X</param>
        /// <param name="locationY">箱体位置信息Y</param>
        /// <returns>结果</returns>
        private bool DecomposeModulePos(string strValue, out int locationX, out int locationY)
        {
            // As with the size, the out arguments are the module's XInCabinet and YInCabinet, so
            // an unreadable ModulePosition resets them.
            locationX = 0;
            locationY = 0;
            // Split at the first '-' after the leading character, so either value may be negative.
            int sepIndex = strValue.Length > 1 ? strValue.IndexOf(Sep, 1) : -1;
            // For example, "5--3" splits at index 1 into "5" and "-3". A one-character string, or
            // one with no later separator such as "12", returns false.
            if (sepIndex < 0)
            {
                return false;
            }
            try
            {
                // X is assigned before Y is parsed, so "5-" sets X to 5 and then fails on the
                // empty Y text, returning false through the catch.
                locationX = int.Parse(strValue.Substring(0, sepIndex));
                locationY = int.Parse(strValue.Substring(sepIndex + 1));

                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return false;
        }
        /// <summary>
        /// 从元素中读取某个节点的数据值(如果没获取到返回空字符串)
        /// </summary>
        public static string GetElementValue(XElement item, string nodeName)
        {
            // Returns an empty string for an empty or null node name or a missing child, so
            // callers always get a string. In the PointTablePos reading below, that empty string
            // reaches Convert.ToInt32, which throws FormatException for it.
            if (string.IsNullOrEmpty(nodeName)) return "";
            return item.Element(nodeName)==null?"":item.Element(nodeName).Value.ToString();
        }

        /// <summary>
        /// 读取模组信息列表
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="modListInCabinet"></param>
        private void ReadSubXmlOfModuleList(XmlReader reader, ref List<ModuleInIrRegularCabinet> modListInCabinet)
        {
            // The list is the cabinet's own ModuleListInCabinet object handed in by ReadXml, so
            // clearing it here replaces the cabinet's modules instead of merging with them.
            modListInCabinet.Clear();
            //每次读取Module之前,先清空之前所以数据
            ModuleInIrRegularCabinet mod = null;

            // The reader is limited to the ModuleList subtree, so EOF marks the end of that
            // element. Every branch below must advance the reader, or the loop never ends.
            while (!reader.EOF)
            {
                if (reader.IsStartElement())
                {
                    // The ModuleList wrapper itself carries no data; Read steps into it.
                    if (reader.IsStartElement("ModuleList"))
                    {
                        reader.Read();
                    }
                    else
                    {
                        if (reader.IsStartElement("Module"))
                        {
                            // Each Module start tag creates a module with a new LEDModuleProperty
                            // and adds it to the list before its children are read. Every child
                            // element below is applied to this most recent module, so child
                            // elements must follow a Module start tag, since mod is null until
                            // then.
                            mod = new ModuleInIrRegularCabinet();
                            mod.ModuleProperty = new LEDModuleProperty();
                            //添加到模块信息列表中
                            modListInCabinet.Add(mod);
                            // Read moves inside the Module element so its children come next.
                            reader.Read();
                        }
                        else
                        {
                            string strValue = "";//字符串数据暂存
                            if (reader.IsStartElement("Name"))
                            {
                                // Each ReadElementContentAs call reads the element's text and
                                // moves past its end tag, so these branches advance the reader on
                                // their own.
                                mod.ModuleProperty.Name = reader.ReadElementContentAsString();
                            }
                            else if (reader.IsStartElement("PixelCols"))
                            {
                                mod.ModuleProperty.ModulePixelCols = reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("PixelRows"))
                            {
                                mod.ModuleProperty.ModulePixelRows = reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("DataDirectType"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                // Enum.Parse expects the member name that WriteXml writes with
                                // ToString. An unknown name throws ArgumentException, which isn't
                                // caught here and ends the whole read.
                                mod.ModuleProperty.DataDirectType
                                            = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), strValue);
                            }
                            else if (reader.IsStartElement("DriverChipType"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                try
                                {
                                    // If the text isn't a ChipType member name,
                                    // ChipTypeHelper.ParseWithNameStr is tried on the same text
                                    // instead of failing the load.
                                    mod.ModuleProperty.DriverChipType
                                        = (ChipType)Enum.Parse(typeof(ChipType), strValue);
                                }
                                catch
                                {
                                    mod.ModuleProperty.DriverChipType =ChipTypeHelper.ParseWithNameStr(strValue);
                                
                                }
                                
                            }
                            else if (reader.IsStartElement("DecType"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.DecType
                                            = (DecodeType)Enum.Parse(typeof(DecodeType), strValue);
                            }
                            else if (reader.IsStartElement("OEPolarity"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.OEPolarity
                                             = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), strValue);
                            }
                            else if (reader.IsStartElement("ScanType"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.ScanType
                                             = (ScanType)Enum.Parse(typeof(ScanType), strValue);
                            }
                            else if (reader.IsStartElement("TotalPointInTable"))
                            {
                                mod.ModuleProperty.TotalPointInTable = reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("DataGroup"))
                            {
                                // In the default unchecked context the byte cast keeps only the
                                // low eight bits, so 260 would become 4.
                                mod.ModuleProperty.DataGroup = (byte)reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("PointTableData"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                // WriteXml produces this element with
                                // SerialDataConver.ByteConverToString, and the text is turned back
                                // into bytes here.
                                mod.ModuleProperty.PointTableData
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("DataGroupSequence"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.DataGroupSequence
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("ScanABCDCode"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.ScanABCDCode
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("NewScanABCDCode"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.NewScanABCDCode
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("RGBCode"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.RGBCode
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("RowsCtrlByDataGroup"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.RowsCtrlByDataGroup
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("HubIndex"))
                            {
                                // HubIndex belongs to the module entry itself, not to its
                                // ModuleProperty.
                                mod.HubIndex = reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("IsSector"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                // Convert.ToBoolean accepts "True" and "False" as bool.ToString
                                // writes them, ignoring case; other text throws.
                                mod.IsSector = Convert.ToBoolean(strValue);
                            }
                            else if (reader.IsStartElement("SectorPoint"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                Point pointInfo;
                                // If GetSectorPoint fails, SectorPoint keeps its previous value
                                // rather than taking (0,0).
                                if (GetSectorPoint(strValue, out pointInfo))
                                {
                                    mod.SectorPoint = pointInfo;
                                }
                            }
                            else if (reader.IsStartElement("ModuleGroupInCabinet"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                // The module's GroupInfoInCabinet list is filled in place, with
                                // entries appended.
                                GetDataConnectInfo(strValue, ref mod.GroupInfoInCabinet);
                            }
                            else if (reader.IsStartElement("ModuleSize"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                // The bool result is ignored; DecomposeModuleSize has already
                                // written the module fields either way.
                                DecomposeModuleSize(strValue, out mod.PixelColInCabinet, out mod.PixelRowInCabinet);
                            }
                            else if (reader.IsStartElement("ModulePosition"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                DecomposeModulePos(strValue, out mod.XInCabinet, out mod.YInCabinet);
                            }
                            else if (reader.IsStartElement("LineBias"))
                            {
                                mod.ModuleProperty.LineBias = reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("ScreenDriveType"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.ScreenDriveType
                                             = (ScreenDriveType)Enum.Parse(typeof(ScreenDriveType), strValue);
                            }
                            else if (reader.IsStartElement("SerialColorNum"))
                            {
                                mod.ModuleProperty.SerialColorNum= (byte)reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("SerialDotsNumPerColor"))
                            {
                                mod.ModuleProperty.SerialDotsNumPerColor = (byte)reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("SerialRGBCode"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.SerialRGBCode
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("StartPositionOfDataGroup"))
                            {
                                strValue = reader.ReadElementContentAsString();
                                mod.ModuleProperty.StartPositionOfDataGroup
                                    = SerialDataConver.StringConverByte(strValue);
                            }
                            else if (reader.IsStartElement("ModuleVersion"))
                            {
                                mod.ModuleProperty.ModuleVersion = reader.ReadElementContentAsString();
                            }
                            else if (reader.IsStartElement("IsIrregular"))
                            {
                                mod.ModuleProperty.IsIrregular =(byte) reader.ReadElementContentAsInt();
                            }
                            else if (reader.IsStartElement("DataGroupDriverChipNumPairArray"))
                            {
                                string strString = reader.ReadElementContentAsString();
                                // An empty value is what WriteXml writes for both a null and an
                                // empty pair array, so both read back as null.
                                if (strString == "")
                                {
                                    mod.ModuleProperty.DataGroupDriverChipNumPairArray = null;
                                }
                                else
                                {
                                    // The bytes are taken two at a time, DataGroup then
                                    // DriverChipNum, in the order WriteXml lists them. With an odd
                                    // count the last byte is dropped: 5 bytes give 2 pairs.
                                    byte[] result = SerialDataConver.StringConverByte(strString);
                                    mod.ModuleProperty.DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[result.Length / 2];
                                    for (int count = 0; count < result.Length / 2; count++)
                                    {
                                        IrregularDataGroupDriverChipNumPair driverChipNum = new IrregularDataGroupDriverChipNumPair();
                                        driverChipNum.DataGroup = result[count * 2];
                                        driverChipNum.DriverChipNum = result[count * 2 + 1];
                                        mod.ModuleProperty.DataGroupDriverChipNumPairArray[count] = driverChipNum;
                                    }
                                }
                                

                            }
                            else if (reader.IsStartElement("PointTablePos"))
                            {
                                List<IrregularPointInfo> infoList = new List<IrregularPointInfo>();
                                // IsEmptyElement is captured before ReadStartElement moves past
                                // the start tag. WriteXml emits a self-closing PointTablePos when
                                // there are no points, and such an element has no Pos children and
                                // no end tag.
                                bool isEmptyPointTablePos = reader.IsEmptyElement;
                                reader.ReadStartElement("PointTablePos");
                                while (!isEmptyPointTablePos && reader.Name == "Pos")
                                {

                                    // XNode.ReadFrom consumes one whole Pos element and leaves the
                                    // reader on the node after it, so the loop goes on only while
                                    // that node is another Pos.
                                    XElement xitem = (XElement)XNode.ReadFrom(reader);

                                    string scanValue = GetElementValue(xitem, "Scan");
                                    string posIndexValue = GetElementValue(xitem, "PositionIndex");
                                    string dataGroupValue = GetElementValue(xitem, "DG");
                                    string pointValue = GetElementValue(xitem, "Point");

                                    IrregularPointInfo pointInfo = new IrregularPointInfo();

                                    // A missing Scan, PositionIndex or DG child arrives as an
                                    // empty string, which Convert.ToInt32 rejects with
                                    // FormatException.
                                    pointInfo.Scan = Convert.ToInt32(scanValue);
                                    pointInfo.Pos = Convert.ToInt32(posIndexValue);
                                    pointInfo.DG = Convert.ToInt32(dataGroupValue);
                                    // Point is "x,y" as WriteXml writes it, for example "12,7".
                                    // Text that doesn't split into exactly two parts leaves PointX
                                    // and PointY at their defaults, while a non-numeric part
                                    // throws.
                                    string[] pointXY = pointValue.Split(new char[] { ',' });
                                    if (pointXY.Length == 2)
                                    {
                                        pointInfo.PointX = Convert.ToInt32(pointXY[0]);
                                        pointInfo.PointY = Convert.ToInt32(pointXY[1]);
                                    }
                                    infoList.Add(pointInfo);

                                }
                                // The array is sized to the number of Pos elements read, so a
                                // PointTablePos without points gives an empty array, not null.
                                mod.ModuleProperty.IrregularPointInfoArray = new IrregularPointInfo[infoList.Count];
                                for (int i = 0; i < mod.ModuleProperty.IrregularPointInfoArray.Length; i++)
                                {
                                    // Each stored element is a Clone() of the parsed item.
                                    mod.ModuleProperty.IrregularPointInfoArray[i] = (IrregularPointInfo)infoList[i].Clone();

                                }
                                // Only a non-empty PointTablePos has an end tag to consume.
                                if (!isEmptyPointTablePos)
                                {
                                    reader.ReadEndElement();
                                }
                            }

                            else
                            {
                                // Any other element is skipped by reading its text and its end
                                // tag, so unknown simple elements don't stop the load.
                                reader.ReadString();
                                reader.ReadEndElement();
                            }
                        }
                    }
                }
                else
                {
                    // End tags and other non-element nodes are stepped over one at a time.
                    reader.Read();
                }
            }

        }

        #region IXmlSerializable 成员

        public XmlSchema GetSchema()
        {
            // Throws on every call, so this type supplies no schema.
            throw new Exception("The method or operation is not implemented.");
        }

        public void ReadXml(XmlReader reader)
        {
            // XmlSerializer calls this with the reader on the Config root. The loop reads to the
            // end of the reader, steps into the Config and Cabinet wrappers and dispatches on each
            // cabinet child by name.
            while (!reader.EOF)
            {
                if (reader.IsStartElement())
                {
                    if (reader.IsStartElement("Config") || reader.IsStartElement("Cabinet"))
                    {
                        reader.Read();
                    }
                    else
                    {
                        // CabinetVersion is tested with its own if, not as part of the chain
                        // below, so after it is consumed the same pass goes on to test the
                        // following element against Name and the rest.
                        if (reader.IsStartElement("CabinetVersion"))
                        {
                            this.CabinetVersion = reader.ReadElementContentAsString();
                        }

                        if (reader.IsStartElement("Name"))
                        {
                            this.Name = reader.ReadElementContentAsString();
                        
                        }
                        else if (reader.IsStartElement("ModuleList"))
                        {
                            // ReadSubtree gives ReadSubXmlOfModuleList a reader limited to this
                            // ModuleList element, so its EOF loop stops at the end of the list
                            // instead of the document.
                            XmlReader subReader = reader.ReadSubtree();
                            // subListInCab refers to the same list object as ModuleListInCabinet,
                            // so the clearing and adding done through it change the cabinet's own
                            // list.
                            List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> subListInCab = this.ModuleListInCabinet;
                            ReadSubXmlOfModuleList(subReader, ref subListInCab);
                        }
                        else if (reader.IsStartElement("PhysicalDataGroupNum"))
                        {
                            // ReadElementContentAsInt throws if the text isn't an integer.
                            PhysicalDataGroupNum = reader.ReadElementContentAsInt();
                        }
                        else
                        {
                            // Elements without a branch land here and are skipped, including
                            // Width, Height, MaxSumOfScanPointInGroup and PointTableData that
                            // WriteXml writes, so reading doesn't restore those values.
                            if (!reader.IsEmptyElement)
                            {
                                reader.ReadString();
                                reader.ReadEndElement();
                            }
                            else
                            {
                                // An empty element has no separate end tag, so
                                // ReadElementContentAsString consumes it whole.
                                reader.ReadElementContentAsString();
                            }
                        }

                    }

                }
                else
                {
                    reader.Read();
                }
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // XmlSerializer writes the Config root named by XmlRoot around this output, giving
            // Config then Cabinet, the nesting ReadXml steps through.
            writer.WriteStartElement("Cabinet");
            // The Type attribute isn't read back by ReadXml.
            writer.WriteAttributeString("Type", this.CabinetType.ToString());
            writer.WriteElementString("Name", this.Name);
            writer.WriteElementString("Width", this.Width.ToString());
            writer.WriteElementString("Height", this.Height.ToString());
            writer.WriteElementString("PhysicalDataGroupNum", PhysicalDataGroupNum.ToString());
            writer.WriteElementString("MaxSumOfScanPointInGroup", this.MaxSumOfScanPointInGroup.ToString());
            string strData = SerialDataConver.ByteConverToString(this.PointTableData);
            writer.WriteElementString("PointTableData", strData);
            // A null list still yields an empty ModuleList element in the else branch, which
            // ReadXml turns into an empty list.
            if (this.ModuleListInCabinet != null)
            {
                writer.WriteStartElement("ModuleList");
                int numOfMod = this.ModuleListInCabinet.Count;
                for (int numMod = 0; numMod < numOfMod; numMod++)
                {
                    ModuleInIrRegularCabinet modInCab = this.ModuleListInCabinet[numMod];

                    writer.WriteStartElement("Module");
                    // Child elements go out in a fixed order, but ReadSubXmlOfModuleList matches
                    // them by name, so their order within a Module doesn't matter for reading.
                    writer.WriteElementString("Name", modInCab.ModuleProperty.Name);
                    writer.WriteElementString("PixelCols", modInCab.ModuleProperty.ModulePixelCols.ToString());
                    writer.WriteElementString("PixelRows", modInCab.ModuleProperty.ModulePixelRows.ToString());
                    writer.WriteElementString("DataDirectType", modInCab.ModuleProperty.DataDirectType.ToString());
                    writer.WriteElementString("DriverChipType", modInCab.ModuleProperty.DriverChipType.ToString());
                    writer.WriteElementString("DecType", modInCab.ModuleProperty.DecType.ToString());
                    writer.WriteElementString("OEPolarity", modInCab.ModuleProperty.OEPolarity.ToString());
                    writer.WriteElementString("ScanType", modInCab.ModuleProperty.ScanType.ToString());
                    writer.WriteElementString("TotalPointInTable", modInCab.ModuleProperty.TotalPointInTable.ToString());
                    writer.WriteElementString("DataGroup", modInCab.ModuleProperty.DataGroup.ToString());
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.PointTableData);
                    writer.WriteElementString("PointTableData", strData);
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.DataGroupSequence);
                    writer.WriteElementString("DataGroupSequence", strData);
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.ScanABCDCode);
                    writer.WriteElementString("ScanABCDCode", strData);
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.NewScanABCDCode);
                    writer.WriteElementString("NewScanABCDCode", strData);
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.RGBCode);
                    writer.WriteElementString("RGBCode", strData);
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.RowsCtrlByDataGroup);
                    writer.WriteElementString("RowsCtrlByDataGroup", strData);
                    // Connection pairs go out as "group*connect" joined by '-', the form
                    // GetDataConnectInfo parses.
                    strData = CombinationConnectInfo(modInCab.GroupInfoInCabinet);
                    writer.WriteElementString("ModuleGroupInCabinet", strData);
                    // ModuleSize is taken from PixelColInCabinet and PixelRowInCabinet, and on load
                    // it fills those same two fields.
                    strData = CombinationModuleSize(modInCab.PixelColInCabinet, modInCab.PixelRowInCabinet);
                    writer.WriteElementString("ModuleSize", strData);
                    // Position uses the same Sep-joined form as size; the comments on
                    // CombinationModulePos and DecomposeModulePos cover negative values.
                    strData = CombinationModulePos(modInCab.XInCabinet, modInCab.YInCabinet);
                    writer.WriteElementString("ModulePosition", strData);
                    writer.WriteElementString("LineBias", modInCab.ModuleProperty.LineBias.ToString());
                    writer.WriteElementString("ScreenDriveType", modInCab.ModuleProperty.ScreenDriveType.ToString());
                    writer.WriteElementString("SerialColorNum", modInCab.ModuleProperty.SerialColorNum.ToString());
                    writer.WriteElementString("SerialDotsNumPerColor", modInCab.ModuleProperty.SerialDotsNumPerColor.ToString());
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.SerialRGBCode);
                    writer.WriteElementString("SerialRGBCode", strData);
                    strData = SerialDataConver.ByteConverToString(modInCab.ModuleProperty.StartPositionOfDataGroup);
                    writer.WriteElementString("StartPositionOfDataGroup", strData);
                    writer.WriteElementString("ModuleVersion", modInCab.ModuleProperty.ModuleVersion);
                    writer.WriteElementString("IsIrregular", modInCab.ModuleProperty.IsIrregular.ToString());
                    writer.WriteElementString("HubIndex", modInCab.HubIndex.ToString());
                    writer.WriteElementString("IsSector", modInCab.IsSector.ToString());
                    // Point.ToString gives the "{X=..,Y=..}" text that GetSectorPoint parses.
                    writer.WriteElementString("SectorPoint", modInCab.SectorPoint.ToString());
                    //不规则模组的数据驱动结构转换
                    string strDGDriverChipNumPair = "";
                    // Pairs become "dg-chip-" fragments with a hard-coded '-' rather than Sep. For
                    // example, pairs (1,4) and (2,6) give "1-4-2-6-", and the trailing '-' is then
                    // cut to leave "1-4-2-6".
                    if (modInCab.ModuleProperty.DataGroupDriverChipNumPairArray != null)
                    {
                        for (int i = 0; i < modInCab.ModuleProperty.DataGroupDriverChipNumPairArray.Length; i++)
                        {
                            strDGDriverChipNumPair += String.Format("{0}-{1}-",
                                modInCab.ModuleProperty.DataGroupDriverChipNumPairArray[i].DataGroup,
                                modInCab.ModuleProperty.DataGroupDriverChipNumPairArray[i].DriverChipNum);
                        
                        }
                        // The length check keeps Substring from running on an empty string, where
                        // Length - 1 would be -1.
                        if (modInCab.ModuleProperty.DataGroupDriverChipNumPairArray.Length!=0)
                        {
                            strDGDriverChipNumPair = strDGDriverChipNumPair.Substring(0, strDGDriverChipNumPair.Length - 1);
                        }
                    }
                    writer.WriteElementString("DataGroupDriverChipNumPairArray",strDGDriverChipNumPair);
                    //不规则模组的坐标点结构转换
                    writer.WriteStartElement("PointTablePos");
                    if (modInCab.ModuleProperty.IrregularPointInfoArray != null)
                    {
                        foreach (var item in modInCab.ModuleProperty.IrregularPointInfoArray)
                        {
                            writer.WriteStartElement("Pos");
                            writer.WriteElementString("Scan", item.Scan.ToString());
                            writer.WriteElementString("PositionIndex", item.Pos.ToString());
                            writer.WriteElementString("DG", item.DG.ToString());
                            // Each point is written as "x,y", matching the split in the reader.
                            writer.WriteElementString("Point", String.Format ("{0},{1}",item.PointX, item.PointY));
                            writer.WriteEndElement();
                        }
                    }
                    // Closes PointTablePos; the next WriteEndElement closes the Module.
                    writer.WriteEndElement();

                    //the endl of module
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            else
            {
                // A null list is written as an empty ModuleList element.
                writer.WriteElementString("ModuleList", string.Empty);
            }
            // Closes the Cabinet element opened at the start.
            writer.WriteEndElement();

        }
        #endregion
    }

}
