/*
 * Reads colorgamut.cfg from the startup folder and turns each element under the ColorGamutInfo
 * root into a ColorGamut keyed by its element name. Inside each entry, the RedItem, GreenItem,
 * BlueItem and WhiteItem children pick a coordinate set. Their LedLum, LedCx and LedCy leaves fill
 * that set. A missing file is logged and yields an empty dictionary. An unparsable LedCx or LedCy
 * makes the whole call return null, and any gamuts already read are discarded. ColorGamutManager
 * loads its table from this method.
 */
using Nova.SampleFrameWork.Log;
using Nova.SampleFrameWork.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Nova.DMLayer.Object
{
    public class ColorGamutHelper
    {
        #region 私有字段

        /// <summary>
        /// Built once when the class is initialized, by appending the file name to the startup
        /// path.
        /// </summary>
        private static readonly string ColorPath =
            WpfEnvironmentUtils.GetAppStartupPath() + "\\colorgamut.cfg";

        #endregion

        #region 公开方法

        public static Dictionary<string, ColorGamut> GetColorGamutInfo()
        {
            var colorGamutDic = new Dictionary<string, ColorGamut>();

            //1. 加载colorgamut.cfg文件
            var xDoc = new XmlDocument();
            var filePath = ColorPath;
            if (!File.Exists(filePath))
            {
                DefaultLogger.Instance.Log("", string.Format("#yx >> ImagequalityEdit >> GetColorGamutInfo 文件不存在"));
                return colorGamutDic;
            }

            // XmlDocument.Load throws on malformed XML, and that exception is not caught here.
            xDoc.Load(filePath);
            // SelectSingleNode returns null when the document has no ColorGamutInfo root. The
            // ChildNodes access on the next line then throws NullReferenceException.
            var root = xDoc.SelectSingleNode("ColorGamutInfo");
            var childNodeList = root.ChildNodes;
            foreach (XmlNode childNode in childNodeList)
            {
                // Comments and other non-element nodes are skipped.
                if (childNode.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                var mColorGamut = new ColorGamut();
                // The element name becomes both the display name and the dictionary key. For
                // example, an element named sRGB gives the key sRGB.
                mColorGamut.ColorGamutName = ((XmlElement)childNode).Name;

                // 如果读取的是原来的色域，则替换为资源中的文字
                if (((XmlElement)childNode).Name == "CUSTOM")
                {
                    mColorGamut.ColorGamutName = "原始色域";
                }

                var mRedItem = new ColorGamutCoordinates();
                var mGreenItem = new ColorGamutCoordinates();
                var mBlueItem = new ColorGamutCoordinates();
                var mWhiteItem = new ColorGamutCoordinates();

                mColorGamut.RLxy = mRedItem;
                mColorGamut.GLxy = mGreenItem;
                mColorGamut.BLxy = mBlueItem;
                mColorGamut.WLxy = mWhiteItem;

                // This placeholder is never attached to the gamut. Leaf values written to it
                // before any known child name appears are lost.
                var mColorGamutItem = new ColorGamutCoordinates();
                var nodeList = ((XmlElement)childNode).ChildNodes;
                foreach (XmlNode childNode1 in nodeList)
                {
                    if (childNode1.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }
                    string strkey1 = ((XmlElement)childNode1).Name;
                    switch (strkey1)
                    {
                        case "RedItem":
                            mColorGamutItem = mRedItem;
                            break;
                        case "GreenItem":
                            mColorGamutItem = mGreenItem;
                            break;
                        case "BlueItem":
                            mColorGamutItem = mBlueItem;
                            break;
                        case "WhiteItem":
                            mColorGamutItem = mWhiteItem;
                            break;
                        // An unrecognized child name leaves mColorGamutItem unchanged. Its leaves
                        // then write into the point chosen by the previous child, or into the
                        // detached placeholder if no known child came first.
                        default:
                            break;
                    }

                    // Each leaf is matched by name, and leaves with any other name are skipped
                    // silently.
                    foreach (XmlNode childNode2 in childNode1)
                    {
                        if (childNode2.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }
                        float mReadFloat;
                        string mStrkey2 = ((XmlElement)childNode2).Name;
                        if (mStrkey2 == "LedLum")
                        {
                            // double.Parse throws on bad text, while Cx and Cy use TryParse. Both
                            // use the invariant culture's decimal separator.
                            var mReadDouble = double.Parse(((XmlElement)childNode2).InnerText, CultureInfo.InvariantCulture);
                            mColorGamutItem.Lum = mReadDouble;
                        }
                        else if (mStrkey2 == "LedCx")
                        {
                            // The float result widens to double on assignment, so a text value of
                            // 0.3 is stored as about 0.300000012. A parse failure returns null for
                            // the whole call.
                            var bTryParse = float.TryParse(((XmlElement)childNode2).InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mReadFloat);
                            if (!bTryParse)
                            {
                                return null;
                            }
                            mColorGamutItem.Cx = mReadFloat;
                        }
                        else if (mStrkey2 == "LedCy")
                        {
                            var bTryParse = float.TryParse(((XmlElement)childNode2).InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out mReadFloat);
                            if (!bTryParse)
                            {
                                return null;
                            }
                            mColorGamutItem.Cy = mReadFloat;
                        }
                    }
                }
                // Dictionary.Add throws ArgumentException when two entries end up with the same
                // name. That includes an element whose name equals the replacement text used for
                // CUSTOM.
                colorGamutDic.Add(mColorGamut.ColorGamutName, mColorGamut);
            }
            return colorGamutDic;
        }
        #endregion

    }
}
