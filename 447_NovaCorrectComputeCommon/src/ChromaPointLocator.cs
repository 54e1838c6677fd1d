using System;
using System.Drawing;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// 色坐标定位：点是否在多边形（色域）内，点属于哪个基色区域
    /// </summary>
    public static class ChromaPointLocator
    {
        /// <summary>
        /// 判断基色区域所用的白点（D65）
        /// </summary>
        private static readonly PointF WhitePoint = new PointF(0.3127f, 0.3290f);

        /// <summary>
        /// 基色区域的分界方向（自白点看去，单位：度）：黄(sRGB红+绿)、青(绿+蓝)、品红(蓝+红)
        /// </summary>
        private const double YellowAngle = 63.5;
        private const double CyanAngle = 156.0;
        private const double MagentaAngle = 273.0;

        /// <summary>
        /// 落在边上的容差
        /// </summary>
        private const double Epsilon = 1e-6;

        /// <summary>
        /// 判断点是否在多边形内，边和顶点上的点也算在内
        /// </summary>
        public static bool PointInFences(PointF point, PointF[] fences)
        {
            if (fences == null || fences.Length < 3)
            {
                return false;
            }

            bool inside = false;
            for (int i = 0, j = fences.Length - 1; i < fences.Length; j = i++)
            {
                PointF a = fences[i];
                PointF b = fences[j];
                if (IsOnSegment(point, a, b))
                {
                    return true;
                }
                if ((a.Y > point.Y) != (b.Y > point.Y))
                {
                    double crossX = (double)(b.X - a.X) * (point.Y - a.Y) / (b.Y - a.Y) + a.X;
                    if (point.X < crossX)
                    {
                        inside = !inside;
                    }
                }
            }
            return inside;
        }

        /// <summary>
        /// 判断色坐标属于哪个基色区域：以D65白点为中心，按黄、青、品红方向分为红、绿、蓝三个扇区；
        /// 白点本身或不是有效色坐标(x>0, y>0, x+y≤1)时为None
        /// </summary>
        public static LEDColorType JudgePointColor(PointF point)
        {
            if (point.X <= 0 || point.Y <= 0 || point.X + point.Y > 1)
            {
                return LEDColorType.None;
            }
            double dx = point.X - WhitePoint.X;
            double dy = point.Y - WhitePoint.Y;
            if (Math.Abs(dx) < Epsilon && Math.Abs(dy) < Epsilon)
            {
                return LEDColorType.None;
            }

            double angle = Math.Atan2(dy, dx) * 180.0 / Math.PI;
            if (angle < 0)
            {
                angle += 360.0;
            }

            if (angle >= YellowAngle && angle < CyanAngle)
            {
                return LEDColorType.Green;
            }
            if (angle >= CyanAngle && angle < MagentaAngle)
            {
                return LEDColorType.Blue;
            }
            return LEDColorType.Red;
        }

        /// <summary>
        /// 判断目标三角形的顶点是否在原始三角形内：Red/Green/Blue只判断该色顶点，其它类型判断三个顶点
        /// </summary>
        public static bool JudeOpintIsInTriangle(ColorTriangleObject original, ColorTriangleObject target, LEDColorType ledColorType)
        {
            if (original == null || target == null || original.Triangle == null || target.Triangle == null)
            {
                return false;
            }

            PointF[] fences = original.Triangle.ToArray();
            switch (ledColorType)
            {
                case LEDColorType.Red:
                    return PointInFences(target.Triangle.Red, fences);
                case LEDColorType.Green:
                    return PointInFences(target.Triangle.Green, fences);
                case LEDColorType.Blue:
                    return PointInFences(target.Triangle.Blue, fences);
                default:
                    return PointInFences(target.Triangle.Red, fences)
                        && PointInFences(target.Triangle.Green, fences)
                        && PointInFences(target.Triangle.Blue, fences);
            }
        }

        private static bool IsOnSegment(PointF p, PointF a, PointF b)
        {
            double cross = (double)(b.X - a.X) * (p.Y - a.Y) - (double)(b.Y - a.Y) * (p.X - a.X);
            if (Math.Abs(cross) > Epsilon)
            {
                return false;
            }
            return p.X >= Math.Min(a.X, b.X) - Epsilon && p.X <= Math.Max(a.X, b.X) + Epsilon
                && p.Y >= Math.Min(a.Y, b.Y) - Epsilon && p.Y <= Math.Max(a.Y, b.Y) + Epsilon;
        }
    }
}
