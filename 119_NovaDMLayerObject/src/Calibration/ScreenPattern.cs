/*
 * Newtonsoft.Json request for highlighting where the mouse sits on the calibration UI; it lists
 * screens with page indexes, an enable flag that turns highlighting on or off, an RGB colour and a
 * function type.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Nova.DMLayer.Object.Calibration
{
    /// <summary>
    /// 校正调校界面鼠标所在为屏或者模块亦或者箱子，反显所在的矩形框
    /// </summary>
    public class ScreenPattern
    {
        [JsonProperty("screenPages")]
        public List<ScreenPatternPageInfo> ScreenPages { get; set; }

        /// <summary>
        /// 开启或关闭反显
        /// </summary>
        [JsonProperty("enable")]
        public bool Enable { get; set; }

        [JsonProperty("color")]
        public ScreenPatternRgbColor Color { get; set; }

        /// <summary>
        /// 0显示上一界面退出界面后需要点击亮动画1不需要
        /// </summary>
        [JsonProperty("functionType")]
        public int FunctionType { get; set; }
    }

    /// <summary>
    /// One screen can list several page indexes, so a single entry covers multiple pages.
    /// </summary>
    public class ScreenPatternPageInfo
    {
        /// <summary>
        /// 屏ID
        /// </summary>
        [JsonProperty("screenId")]
        public string ScreenId { get; set; }

        /// <summary>
        /// 页面序号
        /// </summary>
        [JsonProperty("pageIdList")]
        public List<int> PageIdList { get; set; }
    }

    /// <summary>
    /// Channels are plain ints; the 0-255 range in the comments is not checked here, so
    /// out-of-range values serialize unchanged.
    /// </summary>
    public class ScreenPatternRgbColor
    {
        /// <summary>
        /// 0-255
        /// </summary>
        [JsonProperty("r")]
        public int R { get; set; }

        /// <summary>
        /// 0-255
        /// </summary>
        [JsonProperty("g")]
        public int G { get; set; }

        /// <summary>
        /// 0-255
        /// </summary>
        [JsonProperty("b")]
        public int B { get; set; }
    }
}
