using System.Globalization;
using System.Linq;

namespace NovaCLB.CommonClass
{
    /// <summary>
    /// 视角校正中一个像素一种颜色的信息：所属子区域、颜色、像素位置、
    /// 各视角的亮度（文本形式）和子像素位置（文本形式），以及红、绿、蓝各视角的亮度。
    /// </summary>
    public class VisualAngleLumInfo
    {
        /// <summary>
        /// 子区域ID
        /// </summary>
        public string SubAreaID { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string LedColor { get; set; }
        /// <summary>
        /// 像素列
        /// </summary>
        public int PixelCol { get; set; }
        /// <summary>
        /// 像素行
        /// </summary>
        public int PixelRow { get; set; }
        /// <summary>
        /// 各视角亮度的文本形式
        /// </summary>
        public string StrLum { get; set; }
        /// <summary>
        /// 子像素位置的文本形式
        /// </summary>
        public string StrSubPosition { get; set; }
        /// <summary>
        /// 红色各视角的亮度
        /// </summary>
        public double[] RedLum { get; set; }
        /// <summary>
        /// 绿色各视角的亮度
        /// </summary>
        public double[] GreenLum { get; set; }
        /// <summary>
        /// 蓝色各视角的亮度
        /// </summary>
        public double[] BlueLum { get; set; }

        /// <summary>
        /// 把各视角的亮度转为存库的文本：各值按小数点格式写出、以逗号分隔；没有值时为空串。
        /// </summary>
        public string GetStrLum(double[] lum)
        {
            if (lum == null)
            {
                return string.Empty;
            }
            return string.Join(",", lum.Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }
    }
}
