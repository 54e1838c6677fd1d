/*
 * Describes an irregularly shaped screen as plain JSON data classes with no logic of their own. An
 * IrregularScreen holds its resolution and a list of canvases. Each canvas holds a list of
 * cabinets plus an output card and a topology start point. Each cabinet carries its own position,
 * size, angle and connection IDs. Every property is bound by Newtonsoft.Json to a fixed camelCase
 * key, so renaming a C# property keeps the JSON the same, but changing a PropertyName changes the
 * wire format.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 异形屏对象
    /// </summary>
    public class IrregularScreen
    {
        /// <summary>
        /// 屏ID
        /// </summary>
        [JsonProperty(PropertyName = "screenID")]
        public string ScreenID { get; set; }
        /// <summary>
        /// 屏分辨率
        /// </summary>
        [JsonProperty(PropertyName = "screenResolution")]
        public IrScreenResolution ScreenResolution { get; set; }
        /// <summary>
        /// 屏序号索引
        /// </summary>
        [JsonProperty(PropertyName = "screenIndex")]
        public int ScreenIndex { get; set; }
        /// <summary>
        /// 画布对象
        /// </summary>
        [JsonProperty(PropertyName = "canvases")]
        public List<Canvase> Canvases { get; set; }
    }

    /// <summary>
    /// Width and height pair, used both for a whole screen's resolution and for a single cabinet's
    /// Size.
    /// </summary>
    public class IrScreenResolution
    {
        /// <summary>
        /// Read from "width"; if the key is absent the value stays at the int default of 0.
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }
    }

    /// <summary>
    /// 画布对象
    /// </summary>
    public class Canvase
    {
        /// <summary>
        /// 画布ID
        /// </summary>
        [JsonProperty(PropertyName = "canvasID")]
        public int CanvasID { get; set; }
        /// <summary>
        /// 箱体列表
        /// </summary>
        [JsonProperty(PropertyName = "cabinets")]
        public List<CabinetInfo> Cabinets { get; set; }
        /// <summary>
        /// 映射输出口
        /// </summary>
        [JsonProperty(PropertyName = "outputCardId")]
        public int OutputCardId { get; set; }

        /// <summary>
        /// Start point of the canvas topology, stored as a bare x/y pair without the row and column
        /// indices that CabinetPosition adds.
        /// </summary>
        [JsonProperty(PropertyName = "topoStartPosition")]
        public Position TopoStartPosition { get; set; }
    }

    /// <summary>
    /// One cabinet placed on a canvas; the Canvase.Cabinets list has no initializer, so it stays
    /// null when the JSON omits "cabinets".
    /// </summary>
    public class CabinetInfo
    {
        [JsonProperty(PropertyName = "cabinetID")]
        public int CabinetID { get; set; }

        [JsonProperty(PropertyName = "position")]
        public CabinetPosition Position { get; set; }

        [JsonProperty(PropertyName = "size")]
        public IrScreenResolution Size { get; set; }

        /// <summary>
        /// Plain int with no range check in these classes.
        /// </summary>
        [JsonProperty(PropertyName = "angle")]
        public int Angle { get; set; }

        /// <summary>
        /// Kept as the raw string received; nothing here interprets it.
        /// </summary>
        [JsonProperty(PropertyName = "irregularFlag")]
        public string IrregularFlag { get; set; }

        /// <summary>
        /// Nothing in these classes checks this against the owning canvas's OutputCardId.
        /// </summary>
        [JsonProperty(PropertyName = "outputID")]
        public int OutputID { get; set; }

        /// <summary>
        /// Independent integer with no validation or link to other IDs in this model.
        /// </summary>
        [JsonProperty(PropertyName = "connectID")]
        public int ConnectID { get; set; }
    }

    /// <summary>
    /// 箱体位置对象
    /// </summary>
    public class CabinetPosition
    {
        /// <summary>
        /// 箱体所在屏行数索引
        /// </summary>
        [JsonProperty(PropertyName = "rowIndexInScreen")]
        public int RowIndexInScreen { get; set; }
        /// <summary>
        /// 箱体所在屏列数索引
        /// </summary>
        [JsonProperty(PropertyName = "colIndexInScreen")]
        public int ColIndexInScreen { get; set; }
        /// <summary>
        /// 位置x坐标
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public int X { get; set; }
        /// <summary>
        /// 位置y坐标
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public int Y { get; set; }
    }

    /// <summary>
    /// Generic x/y point, used for Canvase.TopoStartPosition.
    /// </summary>
    public class Position
    {
        [JsonProperty(PropertyName = "x")]
        public int X { get; set; }
        [JsonProperty(PropertyName = "y")]
        public int Y { get; set; }
    }

}
