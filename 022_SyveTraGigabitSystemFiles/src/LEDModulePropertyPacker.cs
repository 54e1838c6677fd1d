/*
 * Gives module properties a custom XML form: LEDModulePropertyPacker inherits its fields from
 * LEDModuleProperty and implements IXmlSerializable, so XmlSerializer writes the Config root and
 * hands the body to WriteXml and ReadXml. WriteXml emits one Module element with a flat child per
 * property, storing byte arrays as text through SerialDataConver, then the irregular-screen data
 * as a dash-joined pair list and a PointTablePos block of Pos elements. ReadXml walks the stream
 * to its end and matches each start element by name, so child order does not matter and properties
 * with no element keep their current values. GetElementValue reads the children of each Pos.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Linq;
using SyveTra.GigabitSystem.Common;
using System.Xml;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 模组属性记录类
    /// </summary>
    /// 
    [Serializable]
    [XmlRoot("Config")]
    public class LEDModulePropertyPacker : LEDModuleProperty, IXmlSerializable
    {
        /// <summary>
        /// Fills a new packer from an existing property object through the source's CopyTo so it
        /// can be written in this class's XML layout; a null moduleProp throws
        /// NullReferenceException.
        /// </summary>
        public LEDModulePropertyPacker(LEDModuleProperty moduleProp)
        {
            moduleProp.CopyTo(this);
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the instance before it
        /// calls ReadXml.
        /// </summary>
        public LEDModulePropertyPacker() : base()
        {
        }

        #region IXmlSerializable 成员

        public System.Xml.Schema.XmlSchema GetSchema()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Reads until the reader reaches EOF rather than stopping at the closing Config tag, so it
        /// expects this module to fill the rest of the document. Start elements are dispatched on
        /// their name, and every other node, such as end tags and whitespace, is passed over by the
        /// final Read.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader )
        {
            while (!reader.EOF)
            {
                if (reader.IsStartElement())
                {
                    // Config and Module only contain other elements: Read steps inside them so
                    // their children are matched on the next passes of the loop.
                    if (reader.IsStartElement("Config") || reader.IsStartElement("Module"))
                        reader.Read();
                    else if (reader.IsStartElement("DataDirectType"))
                    {
                        string str = reader.ReadElementContentAsString();
                        // Enum.Parse accepts the name WriteXml wrote with the enum's ToString and
                        // throws ArgumentException for a name the enum does not define; the other
                        // enum fields below follow the same rule.
                        DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), str);
                    }
                    else if (reader.IsStartElement("DataGroup"))
                    {
                        // The (byte) cast keeps only the low 8 bits in the default unchecked
                        // context, so 300 becomes 44; SerialColorNum, SerialDotsNumPerColor,
                        // ChipNumber and IsIrregular are read the same way.
                        DataGroup = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("DataGroupSequence"))
                    {
                        string str = reader.ReadElementContentAsString();
                        // Byte arrays are written as text by SerialDataConver.ByteConverToString
                        // and restored here with StringConverByte; every byte array field below
                        // uses the same pair.
                        DataGroupSequence = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("DecType"))
                    {
                        string str = reader.ReadElementContentAsString();
                        DecType = (DecodeType)Enum.Parse(typeof(DecodeType), str);
                    }
                    else if (reader.IsStartElement("DriverChipType"))
                    {
                        string str = reader.ReadElementContentAsString();
                        // ChipTypeHelper.ParseWithNameStr takes the place of Enum.Parse here, and
                        // it must accept the text written by DriverChipType.ToString in WriteXml.
                        this.DriverChipType = ChipTypeHelper.ParseWithNameStr(str);
                    }
                    else if (reader.IsStartElement("DriverChipTypeExtend"))
                    {
                        string str = reader.ReadElementContentAsString();
                        // byte.Parse throws OverflowException above 255 and FormatException on
                        // non-numeric text, unlike the truncating cast used for DataGroup.
                        this.DriverChipTypeExtend = byte.Parse(str);
                    }
                    else if (reader.IsStartElement("DriverTypePro"))
                    {
                        string str = reader.ReadElementContentAsString();
                        this.DriverTypePro = byte.Parse(str);
                    }
                    else if (reader.IsStartElement("LineBias"))
                    {
                        LineBias = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("PixelCols"))
                    {
                        this.ModulePixelCols = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("PixelRows"))
                    {
                        this.ModulePixelRows = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("Name"))
                    {
                        Name = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement("OEPolarity"))
                    {
                        string str = reader.ReadElementContentAsString();
                        OEPolarity = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), str);
                    }
                    else if (reader.IsStartElement("PointTableData"))
                    {
                        string str = reader.ReadElementContentAsString();
                        PointTableData = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("RGBCode"))
                    {
                        string str = reader.ReadElementContentAsString();
                        RGBCode = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("RowsCtrlByDataGroup"))
                    {
                        string str = reader.ReadElementContentAsString();
                        RowsCtrlByDataGroup = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("ScanABCDCode"))
                    {
                        string str = reader.ReadElementContentAsString();
                        ScanABCDCode = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("NewScanABCDCode"))
                    {
                        string str = reader.ReadElementContentAsString();
                        NewScanABCDCode = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("ScanType"))
                    {
                        string str = reader.ReadElementContentAsString();
                        ScanType = (ScanType)Enum.Parse(typeof(ScanType), str);
                    }
                    else if (reader.IsStartElement("ScreenDriveType"))
                    {
                        string str = reader.ReadElementContentAsString();
                        ScreenDriveType = (ScreenDriveType)Enum.Parse(typeof(ScreenDriveType), str);
                    }
                    else if (reader.IsStartElement("SerialColorNum"))
                    {
                        SerialColorNum = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("SerialDotsNumPerColor"))
                    {
                        SerialDotsNumPerColor = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("SerialRGBCode"))
                    {
                        string str = reader.ReadElementContentAsString();
                        SerialRGBCode = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("ChipMinLawRepeatNumber"))
                    {
                        ChipMinLawRepeatNumber = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ChannelEnableData"))
                    {
                        string str = reader.ReadElementContentAsString();
                        ChannelEnableData = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("ChannelData"))
                    {
                        string str = reader.ReadElementContentAsString();
                        ChannelData = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("ChipNumber"))
                    {
                        ChipNumber = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("StartPositionOfDataGroup"))
                    {
                        string str = reader.ReadElementContentAsString();
                        StartPositionOfDataGroup = SerialDataConver.StringConverByte(str);
                    }
                    else if (reader.IsStartElement("TotalPointInTable"))
                    {
                        TotalPointInTable = reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("ModuleVersion"))
                    {
                        ModuleVersion = reader.ReadElementContentAsString();
                    }
                    //不规则参数
                    else if (reader.IsStartElement("IsIrregular"))
                    {
                        IsIrregular = (byte)reader.ReadElementContentAsInt();
                    }
                    else if (reader.IsStartElement("DataGroupDriverChipNumPairArray"))
                    {
                        string strValue = reader.ReadElementContentAsString();
                        // An empty element means no pairs and yields null; WriteXml writes an
                        // empty string both for a null array and for an empty one, so an empty
                        // array reads back as null.
                        if (strValue == "")
                        {
                            DataGroupDriverChipNumPairArray = null;
                        }
                        else
                        {
                            int[] dg_pair = SerialDataConver.StringConverInt(strValue);
                            // Consecutive integers form pairs, index 2i being the data group and
                            // 2i+1 the driver chip count; integer division drops an unpaired last
                            // value, so five integers give two pairs.
                            DataGroupDriverChipNumPairArray = new IrregularDataGroupDriverChipNumPair[dg_pair.Length / 2];
                            for (int i = 0; i < dg_pair.Length / 2; i++)
                            {
                                IrregularDataGroupDriverChipNumPair dgPair = new IrregularDataGroupDriverChipNumPair();
                                dgPair.DataGroup = dg_pair[i * 2];
                                dgPair.DriverChipNum = dg_pair[i * 2 + 1];
                                DataGroupDriverChipNumPairArray[i] = dgPair;
                            }
                        }
                    }
                    else if (reader.IsStartElement("PointTablePos"))
                    {
                        List<IrregularPointInfo> pointInfos = new List<IrregularPointInfo>();
                        // ReadStartElement moves past the PointTablePos opening tag so the loop
                        // begins on the first Pos child.
                        reader.ReadStartElement("PointTablePos");
                        while (reader.Name == "Pos")
                        {
                            // XNode.ReadFrom loads the whole Pos element and leaves the reader on
                            // the node after it, which is what moves the loop forward.
                            XElement item = (XElement)XNode.ReadFrom(reader);
                            // Missing children come back as empty strings, and Convert.ToInt32
                            // throws FormatException on an empty string, so Scan, PositionIndex
                            // and DG must be present in each Pos.
                            string scan = GetElementValue(item, "Scan");
                            string poscion_index = GetElementValue(item, "PositionIndex");
                            string dg = GetElementValue(item, "DG");
                            string point = GetElementValue(item, "Point");

                            IrregularPointInfo pointInfo = new IrregularPointInfo();
                            // The PositionIndex element fills the Pos field; the element names
                            // match those WriteXml writes for each point.
                            pointInfo.Scan = Convert.ToInt32(scan);
                            pointInfo.Pos = Convert.ToInt32(poscion_index);
                            pointInfo.DG = Convert.ToInt32(dg);
                            // Point holds "x,y", e.g. "12,7" gives PointX 12 and PointY 7; any
                            // other number of comma-separated parts leaves both coordinates as a
                            // new IrregularPointInfo sets them.
                            string[] SplitArry = point.Split(',');
                            if (SplitArry.Length == 2)
                            {
                                pointInfo.PointX = Convert.ToInt32(SplitArry[0]);
                                pointInfo.PointY = Convert.ToInt32(SplitArry[1]);
                            }
                            pointInfos.Add(pointInfo);
                        }
                        // The array is rebuilt from the collected list, storing the result of
                        // Clone for each entry and replacing any earlier IrregularPointInfoArray.
                        IrregularPointInfoArray = new IrregularPointInfo[pointInfos.Count];
                        for (int i = 0; i < IrregularPointInfoArray.Length; i++)
                        {
                            IrregularPointInfoArray[i] = (IrregularPointInfo)pointInfos[i].Clone();
                        }
                        // Consumes the closing PointTablePos tag once the current node is no
                        // longer named Pos.
                        reader.ReadEndElement();
                    }
                    else
                    {
                        // An unrecognised element holding only text is skipped by reading its text
                        // and then its closing tag.
                        reader.ReadString();
                        reader.ReadEndElement();
                    }
                }
                else
                    reader.Read();
            }
        }


        /// <summary>
        /// Writes everything inside one Module element under the Config root that XmlSerializer
        /// writes; since ReadXml accepts the children in any order, this order only sets the file
        /// layout.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteStartElement("Module");
            writer.WriteElementString("Name", Name);
            writer.WriteElementString("PixelCols", ModulePixelCols.ToString());
            writer.WriteElementString("PixelRows", ModulePixelRows.ToString());
            writer.WriteElementString("DataDirectType", DataDirectType.ToString());
            writer.WriteElementString("DriverChipType", DriverChipType.ToString());
            writer.WriteElementString("DriverChipTypeExtend", DriverChipTypeExtend.ToString());
            writer.WriteElementString("DriverTypePro", this.DriverTypePro.ToString());
            writer.WriteElementString("DecType", DecType.ToString());
            writer.WriteElementString("OEPolarity", OEPolarity.ToString());
            writer.WriteElementString("ScanType", ScanType.ToString());
            writer.WriteElementString("TotalPointInTable", TotalPointInTable.ToString());
            writer.WriteElementString("DataGroup", DataGroup.ToString());

            // Byte array fields are interleaved with scalar ones, each array passed through
            // ByteConverToString so it fits in a single text element.
            string str = SerialDataConver.ByteConverToString(PointTableData);
            writer.WriteElementString("PointTableData", str);

            str = SerialDataConver.ByteConverToString(DataGroupSequence);
            writer.WriteElementString("DataGroupSequence", str);

            str = SerialDataConver.ByteConverToString(ScanABCDCode);
            writer.WriteElementString("ScanABCDCode", str);

            str = SerialDataConver.ByteConverToString(NewScanABCDCode);
            writer.WriteElementString("NewScanABCDCode", str);

            str = SerialDataConver.ByteConverToString(RGBCode);
            writer.WriteElementString("RGBCode", str);

            str = SerialDataConver.ByteConverToString(RowsCtrlByDataGroup);
            writer.WriteElementString("RowsCtrlByDataGroup", str);


            writer.WriteElementString("LineBias", LineBias.ToString());

            writer.WriteElementString("ScreenDriveType", ScreenDriveType.ToString());
            writer.WriteElementString("SerialColorNum", SerialColorNum.ToString());
            writer.WriteElementString("SerialDotsNumPerColor", SerialDotsNumPerColor.ToString());

            str = SerialDataConver.ByteConverToString(SerialRGBCode);
            writer.WriteElementString("SerialRGBCode", str);

            writer.WriteElementString("ChipMinLawRepeatNumber", ChipMinLawRepeatNumber.ToString());
            str = SerialDataConver.ByteConverToString(ChannelEnableData);
            writer.WriteElementString("ChannelEnableData", str);

            str = SerialDataConver.ByteConverToString(ChannelData);
            writer.WriteElementString("ChannelData", str);

            writer.WriteElementString("ChipNumber", ChipNumber.ToString());

            str = SerialDataConver.ByteConverToString(StartPositionOfDataGroup);
            writer.WriteElementString("StartPositionOfDataGroup", str);
            writer.WriteElementString("ModuleVersion", ModuleVersion);

            //非标屏特有属性，做为模组属性保存下来。
            writer.WriteElementString("IsIrregular", IsIrregular.ToString());
            // Each pair is written as data group then chip count, both followed by a dash: pairs
            // (1,8) and (2,6) build "1-8-2-6-", and the trailing dash is then cut to give
            // "1-8-2-6".
            string strdg_pair = "";
            if (DataGroupDriverChipNumPairArray != null)
            {
                for (int i = 0; i < DataGroupDriverChipNumPairArray.Length; i++)
                {
                    strdg_pair += string.Format("{0}-{1}-", DataGroupDriverChipNumPairArray[i].DataGroup, DataGroupDriverChipNumPairArray[i].DriverChipNum);
                }
                // The length check keeps Substring from being called on an empty string with a
                // length of -1, which would throw for an empty array.
                if (DataGroupDriverChipNumPairArray.Length != 0)
                {
                    strdg_pair = strdg_pair.Substring(0, strdg_pair.Length - 1);
                }
            }
            writer.WriteElementString("DataGroupDriverChipNumPairArray", strdg_pair);

            // PointTablePos is written even when IrregularPointInfoArray is null, so the element
            // is always present in the output.
            writer.WriteStartElement("PointTablePos");
            if (IrregularPointInfoArray != null)
            {
                foreach (IrregularPointInfo info in IrregularPointInfoArray)
                {
                    writer.WriteStartElement("Pos");
                    writer.WriteElementString("Scan", info.Scan.ToString());
                    writer.WriteElementString("PositionIndex", info.Pos.ToString());
                    writer.WriteElementString("DG", info.DG.ToString());
                    // Coordinates are joined with a comma, the separator ReadXml splits on.
                    writer.WriteElementString("Point", string.Format("{0},{1}", info.PointX, info.PointY));
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();

            // Closes the Module element opened at the start of this method.
            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// Returns the text of item's child with the given name, or an empty string when the name
        /// is null or empty or no such child exists, so callers always get a non-null string.
        /// </summary>
        public static string GetElementValue(XElement item, string nodeName)
        {
            if (string.IsNullOrEmpty(nodeName))
                return "";
            return item.Element(nodeName) == null ? "" : item.Element(nodeName).Value.ToString();
        }
    }
}
