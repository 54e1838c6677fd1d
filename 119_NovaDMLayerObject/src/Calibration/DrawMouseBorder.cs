/*
 * Newtonsoft.Json shapes for drawing hover borders on screen canvases. DrawMouseBorder and
 * DrawPixelMouseBorder each hold one entry per canvas, and each entry lists rectangles plus the
 * mouse position and its enter or leave state. The pixel variant's rectangles add FrameStatus, so
 * a rectangle can be erased instead of drawn; otherwise the two rectangle types carry the same
 * fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// 绘制鼠标经过区域
    /// </summary>
    public class DrawMouseBorder
    {
        [JsonProperty("canvasRects")]
        public List<CanvasMouseBorder> CanvasRects { get; set; }
    }

    /// <summary>
    /// CanvasId ties the rectangles to a canvas; Mouse carries its own CanvasId, and nothing here
    /// requires the two to match.
    /// </summary>
    public class CanvasMouseBorder
    {
        [JsonProperty("rects")]
        public List<MouseBorderRect> Rects { get; set; }

        /// <summary>
        /// 当前画布的序号
        /// </summary>
        [JsonProperty("canvasId")]
        public int CanvasId { get; set; }

        [JsonProperty("mouse")]
        public MouseBorder Mouse { get; set; }
    }

    /// <summary>
    /// X and Y give the rectangle's position and Width and Height its extent, all as whole numbers;
    /// no field enforces non-negative sizes.
    /// </summary>
    public class MouseBorderRect
    {
        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("x")]
        public int X { get; set; }

        [JsonProperty("y")]
        public int Y { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }

        /// <summary>
        /// 0:实线；1：黄色虚线闪烁；2：黄色虚线闪烁呼吸动画
        /// </summary>
        [JsonProperty("state")]
        public int State { get; set; }
    }

    public class MouseBorder
    {
        /// <summary>
        /// Pos reuses the CalibrationScreenPoint type from the adjustment-area classes.
        /// </summary>
        [JsonProperty("pos")]
        public CalibrationScreenPoint Pos { get; set; }

        /// <summary>
        /// 当前鼠标所在画板序号
        /// </summary>
        [JsonProperty("canvasId")]
        public int CanvasId { get; set; }

        /// <summary>
        /// 鼠标的状态0：退出，1进入
        /// </summary>
        [JsonProperty("state")]
        public int State { get; set; }
    }

    /// <summary>
    /// 显示局部模块矩形区域
    /// </summary>
    public class DrawPixelMouseBorder
    {
        [JsonProperty("canvasRects")]
        public List<PixelMouseBorder> CanvasRects { get; set; }
    }

    public class PixelMouseBorder
    {
        /// <summary>
        /// 屏幕画布上矩形显示的上下左右
        /// </summary>
        [JsonProperty("rects")]
        public List<PixelBorderRect> Rects { get; set; }

        /// <summary>
        /// 当前画布的序号
        /// </summary>
        [JsonProperty("canvasId")]
        public int CanvasId { get; set; }

        [JsonProperty("mouse")]
        public MouseBorder Mouse { get; set; }
    }

    /// <summary>
    /// Same fields as MouseBorderRect plus FrameStatus; State sets how the border looks, while
    /// FrameStatus says whether to draw it or erase it.
    /// </summary>
    public class PixelBorderRect
    {
        [JsonProperty("width")]
        public int Width { get; set; }

        [JsonProperty("x")]
        public int X { get; set; }

        [JsonProperty("y")]
        public int Y { get; set; }

        [JsonProperty("height")]
        public int Height { get; set; }

        /// <summary>
        /// 0:实线；1：黄色虚线闪烁；2：黄色虚线闪烁呼吸动画
        /// </summary>
        [JsonProperty("state")]
        public int State { get; set; }

        /// <summary>
        /// 0:绘制 1:擦除
        /// </summary>
        [JsonProperty("frameStatus")]
        public int FrameStatus { get; set; }
    }
}
