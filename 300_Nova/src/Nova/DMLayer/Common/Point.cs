using Newtonsoft.Json;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// 一个有序对，用来描述一个平面上点的横纵坐标
    /// </summary>
    public class Point
    {
        /// <summary>
        /// 横坐标
        /// </summary>
        [JsonProperty(PropertyName = "x")]
        public int X { get; set; }
        /// <summary>
        /// 纵坐标
        /// </summary>
        [JsonProperty(PropertyName = "y")]
        public int Y { get; set; }
        /// <summary>
        /// Colour channel (R/G/B index) of the pixel at this point, as the module point tables give it.
        /// </summary>
        public byte PixRGB { get; set; }
        /// <summary>
        /// 使用X坐标0和Y坐标0构造一个坐标点
        /// </summary>
        public Point()
        {
            // The fields already default to zero, so this only makes the origin explicit.
            this.X = 0;
            this.Y = 0;
        }
        /// <summary>
        /// 构造一个坐标点
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        public Point(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
        /// <summary>
        /// 设置点的坐标
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="y">Y坐标</param>
        public void Set(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
        /// <summary>
        /// 获取坐标点的X坐标
        /// </summary>
        /// <returns>X坐标</returns>
        public int GetX()
        {
            return X;
        }
        /// <summary>
        /// 获取坐标点的Y坐标
        /// </summary>
        /// <returns>Y坐标</returns>
        public int GetY()
        {
            return Y;
        }
    }
}
