/*
 * Describes a color gamut as a name plus four chromaticity points (red, green, blue and white),
 * each a ColorGamutCoordinates with a luminance and x, y values, and loads a set of named gamuts
 * from an XML file. ColorGamut offers two views of the same data. The JSON-mapped ColorGamutName
 * and RLxy to WLxy properties form one view. The JSON-ignored Name and RedPoint to WhitePoint
 * properties form the other, and they read and write those same backing properties. CopyTo and
 * Clone deep-copy the four points, so a copy shares no coordinate objects with its source.
 * ColorGamutHelper.GetColorGamutInfo reads colorgamut.cfg from the startup folder and returns the
 * gamuts keyed by name: an empty dictionary when the file is missing, or null when any number
 * fails to parse.
 */
namespace Nova.DMLayer.Object
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml;

    using Newtonsoft.Json;

    using Nova.SampleFrameWork.Common;
    using Nova.SampleFrameWork.Utilities;

    /// <summary>
    /// 色域。
    /// </summary>
    public class ColorGamut : IDeepCopyReferenceType<ColorGamut>, IDeepCloneable<ColorGamut>
    {
        /// <summary>
        /// 色域名.
        /// </summary>
        [JsonProperty(PropertyName = "colorGamutName")]
        public string ColorGamutName { get; set; }

        /// <summary>
        /// 红色坐标.
        /// </summary>
        [JsonProperty(PropertyName = "rLxy")]
        public ColorGamutCoordinates RLxy { get; set; }

        /// <summary>
        /// 绿色坐标.
        /// </summary>
        [JsonProperty(PropertyName = "gLxy")]
        public ColorGamutCoordinates GLxy { get; set; }

        /// <summary>
        /// 蓝色坐标.
        /// </summary>
        [JsonProperty(PropertyName = "bLxy")]
        public ColorGamutCoordinates BLxy { get; set; }

        /// <summary>
        /// 白色坐标.
        /// </summary>
        [JsonProperty(PropertyName = "wLxy")]
        public ColorGamutCoordinates WLxy { get; set; }

        /// <summary>
        /// 初始化ColorGamut类型的新实例。
        /// </summary>
        /// <summary>
        /// The gamut's name and points as the image engine names them; they read and write
        /// ColorGamutName and the coordinates above.
        /// </summary>
        [JsonIgnore]
        public string Name
        {
            get { return ColorGamutName; }
            set { ColorGamutName = value; }
        }

        [JsonIgnore]
        public OneColorPoint RedPoint
        {
            // Reading a point converts the stored coordinates into a OneColorPoint on first access
            // and stores that object back. Later reads return the same instance, and edits made
            // through it change this gamut.
            get { return AsPoint(RLxy, p => RLxy = p); }
            // Assigning a OneColorPoint stores it directly as RLxy, which is typed as
            // ColorGamutCoordinates and so accepts it.
            set { RLxy = value; }
        }

        [JsonIgnore]
        public OneColorPoint GreenPoint
        {
            get { return AsPoint(GLxy, p => GLxy = p); }
            set { GLxy = value; }
        }

        [JsonIgnore]
        public OneColorPoint BluePoint
        {
            get { return AsPoint(BLxy, p => BLxy = p); }
            set { BLxy = value; }
        }

        [JsonIgnore]
        public OneColorPoint WhitePoint
        {
            get { return AsPoint(WLxy, p => WLxy = p); }
            set { WLxy = value; }
        }

        /// <summary>
        /// Returns the stored object itself when it already is a OneColorPoint. Otherwise it builds
        /// one with the same Lum, Cx and Cy and hands it to replace, which writes it back into the
        /// matching property.
        /// </summary>
        private static OneColorPoint AsPoint(ColorGamutCoordinates coordinates, System.Action<OneColorPoint> replace)
        {
            OneColorPoint point = coordinates as OneColorPoint;
            if (point == null)
            {
                // A null stored point yields a OneColorPoint with Lum, Cx and Cy all 0 instead of
                // an exception.
                point = new OneColorPoint { Lum = coordinates?.Lum ?? 0, Cx = coordinates?.Cx ?? 0, Cy = coordinates?.Cy ?? 0 };
                // Without this write-back each read would return a fresh copy, and changes made to
                // it would never reach the gamut.
                replace(point);
            }
            return point;
        }

        /// <summary>
        /// Each point starts as an empty coordinate object, so CopyTo and the point getters can
        /// read them without null checks.
        /// </summary>
        public ColorGamut()
        {
            this.RLxy = new ColorGamutCoordinates();
            this.GLxy = new ColorGamutCoordinates();
            this.BLxy = new ColorGamutCoordinates();
            this.WLxy = new ColorGamutCoordinates();
        }

        #region IDeepCopy<ColorGamut> Members

        /// <summary>
        /// 深拷贝.
        /// </summary>
        /// <param name="obj">Object.</param>
        /// <returns>returns.</returns>
        public bool CopyTo(ColorGamut obj)
        {
            if (obj == null)
            {
                return false;
            }

            ColorGamut colorGamut = obj;
            colorGamut.ColorGamutName = this.ColorGamutName;
            // Each point is cloned through ColorGamutCoordinates.Clone, which is not virtual, so
            // the copy holds plain ColorGamutCoordinates objects even where the source holds
            // OneColorPoint instances; reading a point on the copy wraps it again. A null point on
            // the source throws here.
            colorGamut.RLxy = this.RLxy.Clone();
            colorGamut.GLxy = this.GLxy.Clone();
            colorGamut.BLxy = this.BLxy.Clone();
            colorGamut.WLxy = this.WLxy.Clone();
            return true;
        }
        #endregion

        /// <summary>
        /// Builds a default gamut and fills it through CopyTo; the default's empty points are
        /// replaced by clones, so nothing is shared with the source.
        /// </summary>
        public ColorGamut Clone()
        {
            var result = new ColorGamut();
            if (!this.CopyTo(result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Returns the name so the gamut shows by name wherever it is converted to text; a gamut
        /// without a name gives null.
        /// </summary>
        public override string ToString()
        {
            return this.ColorGamutName;
        }
    }

    /// <summary>
    /// 色域信息。
    /// </summary>
    public class ColorGamutHelper
    {
        /// <summary>
        /// ColorPath.
        /// </summary>
        private static readonly string ColorPath = WpfEnvironmentUtils.GetAppStartupPath() + @"\colorgamut.cfg";

        /// <summary>
        /// 读取色度表信息 依此返回目标色度表列表.
        /// </summary>
        /// <returns>COLOR GAMUT INFORMATION DICTIONARY.</returns>
        public static Dictionary<string, ColorGamut> GetColorGamutInfo()
        {
            // The dictionary is keyed by gamut name. A missing file gives this empty dictionary,
            // while a parse failure below gives null instead.
            Dictionary<string, ColorGamut> colorGamutInfoDic = new Dictionary<string, ColorGamut>();
            XmlDocument xmlDocument = new XmlDocument();
            string filePath = ColorPath;
            // A missing file is logged at exception level but is not an error for the caller, who
            // receives the empty dictionary.
            if (!File.Exists(filePath))
            {
                global::Common.Log.LogHelper.WriteLog("ColorGamutHelper.GetColorGamutInfo", "文件不存在", global::Common.Log.ErrLevel.Exception);
                return colorGamutInfoDic;
            }

            // Load throws on malformed XML, and that exception is not caught here.
            xmlDocument.Load(filePath);

            // The root element must be named ColorGamutInfo; otherwise SelectSingleNode returns
            // null and reading ChildNodes then throws.
            XmlNode colorGamutInfo = xmlDocument.SelectSingleNode("ColorGamutInfo");
            XmlNodeList colorItem = colorGamutInfo.ChildNodes;
            // Each child element of the root is one gamut, keyed by its element name. Nodes that
            // are not elements, such as comments, are skipped.
            foreach (XmlNode item in colorItem)
            {
                if (item.NodeType != XmlNodeType.Element)
                {
                    continue;
                }

                ColorGamut gamut = new ColorGamut();
                gamut.ColorGamutName = ((XmlElement)item).Name;
                // An element named CUSTOM is stored under the name 原始色域, the same string as
                // ColorGamutManager.OriginalColorGamutName, which is how the manager finds the
                // original gamut.
                if (((XmlElement)item).Name == "CUSTOM")
                {
                    gamut.ColorGamutName = "原始色域";
                }

                // The four coordinate objects are attached to the gamut before parsing, so the
                // values parsed into them below land directly in the gamut.
                ColorGamutCoordinates red = new ColorGamutCoordinates();
                ColorGamutCoordinates green = new ColorGamutCoordinates();
                ColorGamutCoordinates blue = new ColorGamutCoordinates();
                ColorGamutCoordinates white = new ColorGamutCoordinates();
                gamut.RLxy = red;
                gamut.GLxy = green;
                gamut.BLxy = blue;
                gamut.WLxy = white;
                // temp points to whichever of the four coordinates the current child element
                // selects: RedItem, GreenItem, BlueItem and WhiteItem choose red, green, blue and
                // white.
                ColorGamutCoordinates temp = new ColorGamutCoordinates();
                XmlNodeList colorSpace = ((XmlElement)item).ChildNodes;
                foreach (XmlNode item2 in colorSpace)
                {
                    if (item2.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }

                    string name2 = ((XmlElement)item2).Name;
                    switch (name2)
                    {
                        case "RedItem":
                            temp = red;
                            break;
                        case "GreenItem":
                            temp = green;
                            break;
                        case "BlueItem":
                            temp = blue;
                            break;
                        case "WhiteItem":
                            temp = white;
                            break;
                        default:
                            break;
                    }

                    // Only LedLum, LedCx and LedCy are read, and other child elements are ignored.
                    // For example, a LedCx element containing 0.64 sets Cx to the float 0.64
                    // widened to double.
                    foreach (XmlNode param in item2)
                    {
                        if (param.NodeType != XmlNodeType.Element)
                        {
                            continue;
                        }

                        float x;
                        string paramName = ((XmlElement)param).Name;
                        if (paramName == "LedLum")
                        {
                            // LedLum is parsed as a double and Cx/Cy as floats that are then
                            // widened to double. Both parse with the invariant culture's number
                            // format.
                            bool result = double.TryParse(((XmlElement)param).InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double lum);
                            if (result)
                            {
                                temp.Lum = lum;
                            }
                            else
                            {
                                // One unparsable value abandons the whole load and returns null,
                                // discarding every gamut read so far, not just this one.
                                return null;
                            }
                        }
                        else if (paramName == "LedCx")
                        {
                            bool result = float.TryParse(((XmlElement)param).InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x);
                            if (!result)
                            {
                                return null;
                            }

                            temp.Cx = x;
                        }
                        else if (paramName == "LedCy")
                        {
                            bool result = float.TryParse(((XmlElement)param).InnerText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out x);
                            if (!result)
                            {
                                return null;
                            }

                            temp.Cy = x;
                        }
                    }
                }

                // Add throws ArgumentException on a duplicate name, for example two CUSTOM
                // elements in the same file.
                colorGamutInfoDic.Add(gamut.ColorGamutName, gamut);
            }

            return colorGamutInfoDic;
        }
    }
}
