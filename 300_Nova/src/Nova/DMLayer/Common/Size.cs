using Newtonsoft.Json;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 大小，用于描述具有宽度和高度区域的面积
    /// </summary>
    public class Size
    {        
        /// <summary>
        /// 宽度
        /// </summary>
        [JsonProperty(PropertyName = "width")]
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        [JsonProperty(PropertyName = "height")]
        public int Height { get; set; }
    }
}
