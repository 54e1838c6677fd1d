using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Nova.Xml;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 色温表文件：the colour-temperature table (ColorTempTable of the common model: segments, each
    /// with its brightness entries) in an XML file (written for the build: the tree holds a
    /// ColorTempTableXml only for another colour-temperature model that exists nowhere, see
    /// ColorTempTableXml.cs, which the build leaves out; this one has only the members the smart
    /// brightness accessor and the colour-temperature page call).
    /// PLACEHOLDER layout, since the tree holds no such file: under the root ColorTempTable one
    /// ColorTemp element a segment (attribute Value) and in it one Bright element a brightness
    /// entry, its fields as attributes of the same names.
    /// </summary>
    public class ColorTempTableXml : XmlFile
    {
        public const string RootName = "ColorTempTable";
        private const string SegmentName = "ColorTemp";
        private const string BrightName = "Bright";

        public string Tag { get; set; }

        public ColorTempTableXml(string fileName, XmlFileFlag flag, out bool isOpen)
            : base(fileName, flag, RootName, out isOpen)
        {
        }

        /// <summary>
        /// 获取整个色温表信息. False (with an empty table) when the file is not open.
        /// </summary>
        public bool GetColorTempTableInfo(out ColorTempTable clrTempTable)
        {
            clrTempTable = new ColorTempTable { ColorTempSegmentList = new List<ColorTempSegment>() };
            if (Root == null)
            {
                return false;
            }
            try
            {
                foreach (XmlNode node in Root.ChildNodes)
                {
                    XmlElement segmentNode = node as XmlElement;
                    if (segmentNode == null || segmentNode.Name != SegmentName)
                    {
                        continue;
                    }
                    ColorTempSegment segment = new ColorTempSegment
                    {
                        ColorTempValue = segmentNode.GetAttribute("Value"),
                        ColorTempBrighInfoList = new List<ColorTempBrightInfo>()
                    };
                    foreach (XmlNode child in segmentNode.ChildNodes)
                    {
                        XmlElement brightNode = child as XmlElement;
                        if (brightNode == null || brightNode.Name != BrightName)
                        {
                            continue;
                        }
                        segment.ColorTempBrighInfoList.Add(new ColorTempBrightInfo
                        {
                            BrightValue = ReadInt(brightNode, "BrightValue"),
                            RedGain = ReadInt(brightNode, "RedGain"),
                            GreenGain = ReadInt(brightNode, "GreenGain"),
                            BlueGain = ReadInt(brightNode, "BlueGain"),
                            RedBright = (byte)ReadInt(brightNode, "RedBright"),
                            GreenBright = (byte)ReadInt(brightNode, "GreenBright"),
                            BlueBright = (byte)ReadInt(brightNode, "BlueBright"),
                            WhiteBright = (byte)ReadInt(brightNode, "WhiteBright"),
                            RedBrightEx = (byte)ReadInt(brightNode, "RedBrightEx"),
                            GreenBrightEx = (byte)ReadInt(brightNode, "GreenBrightEx"),
                            BlueBrightEx = (byte)ReadInt(brightNode, "BlueBrightEx"),
                            WhiteBrightEx = (byte)ReadInt(brightNode, "WhiteBrightEx"),
                            IsSupportColorAdjustV2 = brightNode.GetAttribute("IsSupportColorAdjustV2") == bool.TrueString,
                        });
                    }
                    clrTempTable.ColorTempSegmentList.Add(segment);
                }
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// 新增一个色温表：its segments are added after those in the file, which is then written.
        /// </summary>
        public bool AddColorTempTable(ColorTempTable clrTempTable)
        {
            if (Root == null || clrTempTable == null)
            {
                return false;
            }
            XmlDocument doc = Root.OwnerDocument;
            foreach (ColorTempSegment segment in clrTempTable.ColorTempSegmentList ?? new List<ColorTempSegment>())
            {
                XmlElement segmentNode = doc.CreateElement(SegmentName);
                segmentNode.SetAttribute("Value", segment.ColorTempValue ?? string.Empty);
                foreach (ColorTempBrightInfo info in segment.ColorTempBrighInfoList ?? new List<ColorTempBrightInfo>())
                {
                    XmlElement brightNode = doc.CreateElement(BrightName);
                    Write(brightNode, "BrightValue", info.BrightValue);
                    Write(brightNode, "RedGain", info.RedGain);
                    Write(brightNode, "GreenGain", info.GreenGain);
                    Write(brightNode, "BlueGain", info.BlueGain);
                    Write(brightNode, "RedBright", info.RedBright);
                    Write(brightNode, "GreenBright", info.GreenBright);
                    Write(brightNode, "BlueBright", info.BlueBright);
                    Write(brightNode, "WhiteBright", info.WhiteBright);
                    Write(brightNode, "RedBrightEx", info.RedBrightEx);
                    Write(brightNode, "GreenBrightEx", info.GreenBrightEx);
                    Write(brightNode, "BlueBrightEx", info.BlueBrightEx);
                    Write(brightNode, "WhiteBrightEx", info.WhiteBrightEx);
                    brightNode.SetAttribute("IsSupportColorAdjustV2", info.IsSupportColorAdjustV2 ? bool.TrueString : bool.FalseString);
                    segmentNode.AppendChild(brightNode);
                }
                Root.AppendChild(segmentNode);
            }
            return Save();
        }

        private static int ReadInt(XmlElement node, string name)
        {
            string text = node.GetAttribute(name);
            return string.IsNullOrEmpty(text) ? 0 : int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static void Write(XmlElement node, string name, int value)
        {
            node.SetAttribute(name, value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
