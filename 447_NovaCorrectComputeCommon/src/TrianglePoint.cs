using System;
using System.Drawing;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// 色域三角形：红、绿、蓝三个顶点的色坐标(x,y)及其亮度，以及白点色坐标和白光亮度
    /// </summary>
    [Serializable]
    public class TrianglePoint
    {
        public TrianglePoint()
        {
        }

        public TrianglePoint(PointF red, PointF green, PointF blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        /// <summary>
        /// 红色顶点色坐标
        /// </summary>
        public PointF Red { get; set; }

        /// <summary>
        /// 绿色顶点色坐标
        /// </summary>
        public PointF Green { get; set; }

        /// <summary>
        /// 蓝色顶点色坐标
        /// </summary>
        public PointF Blue { get; set; }

        /// <summary>
        /// 白点色坐标
        /// </summary>
        public PointF Whihte { get; set; }

        /// <summary>
        /// 红色亮度
        /// </summary>
        public double RedLum { get; set; }

        /// <summary>
        /// 绿色亮度
        /// </summary>
        public double GreenLum { get; set; }

        /// <summary>
        /// 蓝色亮度
        /// </summary>
        public double BlueLum { get; set; }

        /// <summary>
        /// 白光亮度
        /// </summary>
        public double WhiteLum { get; set; }

        /// <summary>
        /// 三个顶点，按红、绿、蓝的顺序
        /// </summary>
        public PointF[] ToArray()
        {
            return new PointF[] { Red, Green, Blue };
        }

        /// <summary>
        /// 克隆数据
        /// </summary>
        public TrianglePoint Clone()
        {
            TrianglePoint newPoint = new TrianglePoint(Red, Green, Blue);
            newPoint.Whihte = Whihte;
            newPoint.RedLum = RedLum;
            newPoint.GreenLum = GreenLum;
            newPoint.BlueLum = BlueLum;
            newPoint.WhiteLum = WhiteLum;
            return newPoint;
        }
    }
}
