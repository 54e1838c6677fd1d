using System;
using System.Drawing;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// 色域图上画出的一个三角形：色域数据及其画线颜色和线宽
    /// </summary>
    [Serializable]
    public class ColorTriangleObject
    {
        public ColorTriangleObject(TrianglePoint triangle, Color foreColor, int trigleLineWidth)
        {
            Triangle = triangle;
            ForeColor = foreColor;
            TrigleLineWidth = trigleLineWidth;
        }

        /// <summary>
        /// 色域三角形
        /// </summary>
        public TrianglePoint Triangle { get; set; }

        /// <summary>
        /// 画线颜色
        /// </summary>
        public Color ForeColor { get; set; }

        /// <summary>
        /// 画线宽度
        /// </summary>
        public int TrigleLineWidth { get; set; }

        /// <summary>
        /// 克隆数据（三角形数据一并复制）
        /// </summary>
        public ColorTriangleObject Clone()
        {
            return new ColorTriangleObject(Triangle == null ? null : Triangle.Clone(), ForeColor, TrigleLineWidth);
        }
    }
}
