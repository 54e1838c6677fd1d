using System;

namespace Nova.Correct.ComputeCommon
{
    /// <summary>
    /// 色度计算：三基色与白光之间的混色换算，色温与色坐标的换算（CIE 1931 xyY）
    /// </summary>
    public class CommonMethod
    {
        /// <summary>
        /// 色温的有效范围（K）
        /// </summary>
        private const double MinTemperature = 1667;
        private const double MaxTemperature = 25000;

        /// <summary>
        /// 由色坐标计算相关色温（McCamy公式）
        /// </summary>
        public double GetColorTemperature(double x, double y)
        {
            double n = (x - 0.3320) / (0.1858 - y);
            return 449.0 * n * n * n + 3525.0 * n * n + 6823.3 * n + 5520.33;
        }

        /// <summary>
        /// 由色温计算普朗克轨迹上的色坐标（Kim等的三次样条近似，1667K～25000K），超出范围返回false
        /// </summary>
        public bool GetXYFromTemperature(double t, out double x, out double y)
        {
            x = 0;
            y = 0;
            if (double.IsNaN(t) || t < MinTemperature || t > MaxTemperature)
            {
                return false;
            }

            double t1 = 1e3 / t;
            double t2 = t1 * t1;
            double t3 = t2 * t1;
            if (t <= 4000)
            {
                x = -0.2661239 * t3 - 0.2343589 * t2 + 0.8776956 * t1 + 0.179910;
            }
            else
            {
                x = -3.0258469 * t3 + 2.1070379 * t2 + 0.2226347 * t1 + 0.240390;
            }

            double x2 = x * x;
            double x3 = x2 * x;
            if (t <= 2222)
            {
                y = -1.1063814 * x3 - 1.34811020 * x2 + 2.18555832 * x - 0.20219683;
            }
            else if (t <= 4000)
            {
                y = -0.9549476 * x3 - 1.37418593 * x2 + 2.09137015 * x - 0.16748867;
            }
            else
            {
                y = 3.0817580 * x3 - 5.87338670 * x2 + 3.75112997 * x - 0.37001483;
            }
            return true;
        }

        /// <summary>
        /// 三基色按各自亮度混合后的白光：亮度和色坐标
        /// </summary>
        public void RGBCxCyToWhiteCxCy(double rLum, double rCx, double rCy,
                                       double gLum, double gCx, double gCy,
                                       double bLum, double bCx, double bCy,
                                       out double wLum, out double wCx, out double wCy)
        {
            // XYZ = Y/y * (x, y, 1-x-y)，三色相加
            double X = rLum * rCx / rCy + gLum * gCx / gCy + bLum * bCx / bCy;
            double Y = rLum + gLum + bLum;
            double Z = rLum * (1 - rCx - rCy) / rCy + gLum * (1 - gCx - gCy) / gCy + bLum * (1 - bCx - bCy) / bCy;
            double sum = X + Y + Z;

            wLum = Y;
            wCx = sum == 0 ? 0 : X / sum;
            wCy = sum == 0 ? 0 : Y / sum;
        }

        /// <summary>
        /// 已知三基色色坐标和目标白光（亮度、色坐标），求三基色各需的亮度。
        /// 白点不在三基色能混出的范围内时，会有负的亮度。
        /// </summary>
        public void RGBCxCyFromWhiteCxCy(out double rLum, double rCx, double rCy,
                                         out double gLum, double gCx, double gCy,
                                         out double bLum, double bCx, double bCy,
                                         double wLum, double wCx, double wCy)
        {
            // 每种基色单位亮度的XYZ为列，解 M * [Yr Yg Yb] = 白光XYZ
            double[,] m = new double[3, 3]
            {
                { rCx / rCy, gCx / gCy, bCx / bCy },
                { 1, 1, 1 },
                { (1 - rCx - rCy) / rCy, (1 - gCx - gCy) / gCy, (1 - bCx - bCy) / bCy }
            };
            double[] w = new double[]
            {
                wLum * wCx / wCy,
                wLum,
                wLum * (1 - wCx - wCy) / wCy
            };

            double det = Det3(m);
            rLum = Det3(ReplaceColumn(m, 0, w)) / det;
            gLum = Det3(ReplaceColumn(m, 1, w)) / det;
            bLum = Det3(ReplaceColumn(m, 2, w)) / det;
        }

        private static double Det3(double[,] a)
        {
            return a[0, 0] * (a[1, 1] * a[2, 2] - a[1, 2] * a[2, 1])
                 - a[0, 1] * (a[1, 0] * a[2, 2] - a[1, 2] * a[2, 0])
                 + a[0, 2] * (a[1, 0] * a[2, 1] - a[1, 1] * a[2, 0]);
        }

        private static double[,] ReplaceColumn(double[,] a, int column, double[] values)
        {
            double[,] result = (double[,])a.Clone();
            for (int row = 0; row < 3; row++)
            {
                result[row, column] = values[row];
            }
            return result;
        }
    }
}
