using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    //点校正——显示参数上报服务器--------------------------------------上

    /// <summary>
    /// 显示参数主类
    /// </summary>
    public class DeviceScreen
    {
        /// <summary>
        /// 显示屏信息列表
        /// </summary>
        [JsonProperty("screens")]
        public List<CalibrationScreenInfo> CalibrationScreenInfos { get; set; }
    }

    /// <summary>
    /// 屏体信息
    /// </summary>
    public class CalibrationScreenInfo
    {
        /// <summary>
        /// 屏体id
        /// </summary>
        [JsonProperty("screenID")]
        public string ScreenId { get; set; }

        /// <summary>
        /// 屏幕名称
        /// </summary>
        [JsonProperty("screenName")]
        public string ScreenName { get; set; }

        /// <summary>
        /// 屏体坐标
        /// </summary>
        [JsonProperty("position")]
        public CalibrationScreenPoint Position { get; set; }

        /// <summary>
        /// 屏画布数组
        /// </summary>
        [JsonProperty("canvases")]
        public List<CalibrationCanvasInfo> Canvases { get; set; }
    }

    /// <summary>
    /// 坐标信息
    /// </summary>
    public class CalibrationScreenPoint
    {
        /// <summary>
        /// X坐标
        /// </summary>
        [JsonProperty("x")]
        public int X { get; set; }

        /// <summary>
        /// Y坐标
        /// </summary>
        [JsonProperty("y")]
        public int Y { get; set; }
    }

    /// <summary>
    /// 大小信息
    /// </summary>
    public class CalibrationScreenSize
    {
        /// <summary>
        /// 宽度
        /// </summary>
        [JsonProperty("width")]
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [JsonProperty("height")]
        public int Height { get; set; }
    }

    /// <summary>
    /// 画布信息实体
    /// </summary>
    public class CalibrationCanvasInfo
    {
        /// <summary>
        /// 画布id
        /// </summary>
        [JsonProperty("canvasID")]
        public int CanvasId { get; set; }

        /// <summary>
        /// 接收卡id
        /// </summary>
        [JsonProperty("outputCardId")]
        public int OutputCardId { get; set; }

        /// <summary>
        /// 画布分辨率
        /// </summary>
        [JsonProperty("size")]
        public CalibrationScreenSize Size { get; set; }

        /// <summary>
        /// 画布所在位置
        /// </summary>
        [JsonProperty("position")]
        public CalibrationScreenPoint Position { get; set; }

        /// <summary>
        /// 画布坐标
        /// </summary>
        [JsonProperty("rectSize")]
        public CalibrationScreenSize RectSize { get; set; }

        /// <summary>
        /// 包含箱体信息
        /// </summary>
        [JsonProperty("cabinets")]
        public List<CalibrationCabinetInfo> Cabinets { get; set; }
    }

    /// <summary>
    /// 箱体信息
    /// </summary>
    public class CalibrationCabinetInfo
    {
        /// <summary>
        /// 箱体ID
        /// </summary>
        [JsonProperty("cabinetID")]
        public long CabinetId { get; set; }

        /// <summary>
        /// 索引
        /// </summary>
        [JsonProperty("connectID")]
        public int ConnectId { get; set; }

        /// <summary>
        /// 端口号
        /// </summary>
        [JsonProperty("outputID")]
        public int OutputId { get; set; }

        /// <summary>
        /// 分页
        /// </summary>
        [JsonProperty("pageID")]
        public int PageId { get; set; }

        /// <summary>
        /// 箱体位置
        /// </summary>
        [JsonProperty("position")]
        public CalibrationScreenPoint Position { get; set; }

        /// <summary>
        /// 箱体分辨率
        /// </summary>
        [JsonProperty("size")]
        public CalibrationScreenSize Size { get; set; }

        /// <summary>
        /// 箱体旋转
        /// </summary>
        [JsonProperty("angle")]
        public int Angle { get; set; }

        /// <summary>
        /// 锁定状态
        /// </summary>
        [JsonProperty("lockStatus")]
        public bool LockStatus { get; set; }
    }

    //点校正——显示参数上报服务器--------------------------------------下
}
