using System.Collections.Generic;
using System.Drawing;

namespace SyveTra.UI
{
    /// <summary>
    /// 显示渐变图片信息类
    /// </summary>
    public class BitMapInfo
    {
        /// <summary>
        /// 显示颜色类型
        /// </summary>
        public DispColorType DispColorType { get; set; }

        /// <summary>
        /// 渐变颜色类型
        /// </summary>
        public SyveTra.UI.ColorGradualType ColorType { get; set; }

        /// <summary>
        /// 渐变方向
        /// </summary>
        public SyveTra.UI.GradientDirection GDirection { get; set; }

        /// <summary>
        /// 宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 高度
        /// </summary>
        public int Height { get; set; }

        private DispColorType ColorTYpe { get; set; }

        /// <summary>
        /// SortedList enumerates in ascending key order. Adding a key twice throws. The list stays
        /// null until assigned.
        /// </summary>
        public SortedList<int, Bitmap> Images { get; set; }
    }
}
