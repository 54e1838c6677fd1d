/*
 * Plain data model for an irregular screen layout, mapped to JSON with Newtonsoft.Json attributes
 * that bind each member to a camelCase field name. An IrregularScreen holds a resolution and a
 * list of Canvase objects. Each canvas holds CabinetInfo entries, with their CabinetPosition, size
 * and rotation, plus a start Position. There is no logic here, and every member is an auto
 * property. When a JSON field is absent, Json.NET leaves the property at its default: null for
 * lists and objects, 0 for ints.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// 不规则屏信息
    /// </summary>
    public class IrregularScreen
    {
        //不规则屏Id
        [Newtonsoft.Json.JsonProperty(PropertyName = "screenID")]
        public string ScreenID
        {
            get;
            set;
        }

        //屏幕分辨率
        [Newtonsoft.Json.JsonProperty(PropertyName = "screenResolution")]
        public IrScreenResolution ScreenResolution
        {
            // The same IrScreenResolution type also serves as a cabinet's Size, where width and
            // height are the cabinet's dimensions.
            get;
            set;
        }

        //ScreenID对应的DVI通道
        [Newtonsoft.Json.JsonProperty(PropertyName = "screenIndex")]
        public int ScreenIndex
        {
            get;
            set;
        }

        //不规则屏的画布列表
        [Newtonsoft.Json.JsonProperty(PropertyName = "canvases")]
        public List<Canvase> Canvases
        {
            // Null unless the JSON supplies a canvases array, so code that walks the layout must
            // allow for that.
            get;
            set;
        }
    }

    /// <summary>
    /// 不规则屏分辨率
    /// </summary>
    public class IrScreenResolution
    {
        //不规则屏宽度
        [Newtonsoft.Json.JsonProperty(PropertyName = "width")]
        public int Width
        {
            get;
            set;
        }

        //不规则屏高度
        [Newtonsoft.Json.JsonProperty(PropertyName = "height")]
        public int Height
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 一组画布数据
    /// </summary>
    public class Canvase
    {
        //画布索引
        [Newtonsoft.Json.JsonProperty(PropertyName = "canvasID")]
        public int CanvasID
        {
            get;
            set;
        }

        //该画布包含的箱体信息
        [Newtonsoft.Json.JsonProperty(PropertyName = "cabinets")]
        public List<CabinetInfo> Cabinets
        {
            get;
            set;
        }

        //箱体连接到的发送卡输出口的编号
        [Newtonsoft.Json.JsonProperty(PropertyName = "outputCardId")]
        public int OutputCardId
        {
            // Canvas-level output number, read from outputCardId. Each cabinet also carries its
            // own outputID.
            get;
            set;
        }

        //每个出口的箱体拓扑起始位置,格子位置
        [Newtonsoft.Json.JsonProperty(PropertyName = "topoStartPosition")]
        public Position TopoStartPosition
        {
            get;
            set;
        }
    }


    /// <summary>
    /// 一个箱体的灯板区域等连接信息
    /// </summary>
    public class CabinetInfo
    {
        //箱体编号
        [Newtonsoft.Json.JsonProperty(PropertyName = "cabinetID")]
        public int CabinetID
        {
            get;
            set;
        }

        //具体连接位置
        [Newtonsoft.Json.JsonProperty(PropertyName = "position")]
        public CabinetPosition Position
        {
            get;
            set;
        }

        //箱体大小
        [Newtonsoft.Json.JsonProperty(PropertyName = "size")]
        public IrScreenResolution Size
        {
            get;
            set;
        }

        //旋转角度
        [Newtonsoft.Json.JsonProperty(PropertyName = "angle")]
        public int Angle
        {
            get;
            set;
        }

        //是否异形灯板
        [Newtonsoft.Json.JsonProperty(PropertyName = "irregularFlag")]
        public string IrregularFlag
        {
            // Held as a string, not a bool, so the JSON value is kept as text.
            get;
            set;
        }

        //箱体连接到的发送卡输出口的编号
        [Newtonsoft.Json.JsonProperty(PropertyName = "outputID")]
        public int OutputID
        {
            get;
            set;
        }

        [Newtonsoft.Json.JsonProperty(PropertyName = "connectID")]
        public int ConnectID
        {
            // Bound to the JSON field connectID as an int, and a missing field gives 0.
            get;
            set;
        }
    }

    /// <summary>
    /// 箱体位置信息
    /// </summary>
    public class CabinetPosition
    {
        /// <summary>
        /// 基于拼接单元行索引
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "rowIndexInScreen")]
        public int RowIndexInScreen
        {
            // Row and column count cabinets in the grid, while X and Y below are offsets within
            // the screen.
            get;
            set;
        }

        /// <summary>
        /// 基于拼接单元列索引
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "colIndexInScreen")]
        public int ColIndexInScreen
        {
            get;
            set;
        }

        /// <summary>
        /// 基于屏体X偏移
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "x")]
        public int X
        {
            get;
            set;
        }

        /// <summary>
        /// 基于屏体y偏移
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "y")]
        public int Y
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 拓扑起始位置
    /// </summary>
    public class Position
    {

        /// <summary>
        /// 基于屏体X偏移
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "x")]
        public int X
        {
            // Uses the same x and y JSON names as CabinetPosition, so both parse from the same
            // shape of object.
            get;
            set;
        }

        /// <summary>
        /// 基于屏体y偏移
        /// </summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "y")]
        public int Y
        {
            get;
            set;
        }
    }
}
