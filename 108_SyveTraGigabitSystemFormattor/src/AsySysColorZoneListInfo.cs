/*
 * Describes a color zone layout that AsySysFormattor saves to and loads from an XML file with
 * XmlSerializer. AsySysColorZoneListInfo holds the frame's position, size, brightness, back color
 * and edge-line settings, plus a list of AsySysColorZone entries. Each entry carries the same
 * kinds of settings for one area, plus a PatternType. XmlSerializer writes only public fields and
 * read-write properties, each as an element named after the member, so renaming one means values
 * saved under the old name are no longer read back.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;

namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 色彩区域信息表，用于色彩区域信息配置
    /// </summary>
    public class AsySysColorZoneListInfo
    {
        /// <summary>
        /// Frame-level values are public fields rather than properties; XmlSerializer writes both
        /// kinds the same way.
        /// </summary>
        public Point FrmPoint;
        public Size FrmSize;
        public int FrmBrightPercent;
        public int FrmBackColor;
        public bool FrmIsShowEdgeLine;
        public int FrmEdgeLineWidth;

        /// <summary>
        /// The constructor leaves this null, so an instance built in code needs a list assigned
        /// before any zones can be added.
        /// </summary>
        public List<AsySysColorZone> AsySysColorZoneList;

        public AsySysColorZoneListInfo()
        {
        }
    }

    /// <summary>
    /// 色彩区域信息类
    /// </summary>
    public class AsySysColorZone
    {
        private Point _areaPoint;
        private Size _areaSize;
        private int _areaBrightPercent;
        private int _areaEdgeLineWidth;
        private bool _areaIsShowZoneEdgeLine;
        /// <summary>
        /// Holds an ARGB int. The seven-argument constructor fills it from Color.ToArgb, so a
        /// reader turns it back into a color with Color.FromArgb.
        /// </summary>
        private int _areaBackColor;
        private PatternType _pattern;

        public Point AreaPoint
        {
            get
            {
                return _areaPoint;
            }
            set { _areaPoint = value; }
        }

        public Size AreaSize
        {
            get
            {
                return _areaSize;
            }
            set { _areaSize = value; }
        }

        public int AreaBrightPercent
        {
            get
            {
                return _areaBrightPercent;
            }
            set { _areaBrightPercent = value; }
        }

        public int AreaEdgeLineWidth
        {
            get
            {
                return _areaEdgeLineWidth;
            }
            set { _areaEdgeLineWidth = value; }
        }

        public bool AreaIsShowZoneEdgeLine
        {
            get
            {
                return _areaIsShowZoneEdgeLine;
            }
            set { _areaIsShowZoneEdgeLine = value; }
        }

        public int AreaBackColor
        {
            get
            {
                return _areaBackColor;
            }
            set { _areaBackColor = value; }
        }

        public PatternType Pattern
        {
            get
            {
                return _pattern;
            }
            set { _pattern = value; }
        }

        /// <summary>
        /// XmlSerializer needs a parameterless constructor; it fills the values through the property setters.
        /// </summary>
        public AsySysColorZone()
        {
        }

        /// <summary>
        /// All values are set here; the property setters are used when loading from XML.
        /// </summary>
        public AsySysColorZone(Point areaPoint, Size areaSize, int areaBrightPercent, int areaEdgeLineWidth, bool areaIsShowZoneEdgeLine, Color areaBackColor, PatternType pattern)
        {
            _areaPoint = areaPoint;
            _areaSize = areaSize;
            _areaBrightPercent = areaBrightPercent;
            _areaEdgeLineWidth = areaEdgeLineWidth;
            _areaIsShowZoneEdgeLine = areaIsShowZoneEdgeLine;
            _areaBackColor = areaBackColor.ToArgb();
            _pattern = pattern;
        }
    }
}
