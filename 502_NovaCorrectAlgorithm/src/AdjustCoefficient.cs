using System;
using System.Collections.Generic;
using MatrixEx;
using Nova.Correct.Algorithm.Common;

namespace Nova.Correct.Algorithm
{
    /// <summary>
    /// 系数调节算法 (written for the build: the tree does not hold the correction algorithm
    /// library; the members are the ones the multi-batch pages of 291 call, and their rules are
    /// written from those pages' comments). A coefficient is a 3x3 drive matrix (see
    /// Coefficient): moving a primary's bars rewrites that primary's column, moving a white bar
    /// scales one LED's row so that white's drive of that LED takes the new value.
    /// Visual adjustment takes any column whose drives are within 0..CoefficientMax; balance
    /// adjustment also keeps white (the row sums) within that range, so white stays displayable.
    /// Unit (full drive, the value the white page shows for an untouched batch) and
    /// CoefficientMax are placeholders: the tree does not give the cards' fixed-point format.
    /// </summary>
    public static class AdjustCoefficient
    {
        /// <summary>满驱动对应的系数值</summary>
        public const int Unit = 2048;

        /// <summary>系数的最大值</summary>
        public const int CoefficientMax = 4095;

        /// <summary>色调条相对基色色调的最大偏移（度）</summary>
        public const int HueSpan = 60;

        /// <summary>饱和度满值（千分比）</summary>
        public const int SaturationMax = 1000;

        private static readonly MatrixOperation _matrixOperation = new MatrixOperation();

        #region 系数矩阵的行列

        private static int[,] ToArray(Coefficient c)
        {
            // [column (input primary), component (LED)]
            return new int[,] { { c.RedR, c.RedG, c.RedB }, { c.GreenR, c.GreenG, c.GreenB }, { c.BlueR, c.BlueG, c.BlueB } };
        }

        private static Coefficient FromArray(int[,] m)
        {
            Coefficient c = new Coefficient();
            c.RedR = m[0, 0]; c.RedG = m[0, 1]; c.RedB = m[0, 2];
            c.GreenR = m[1, 0]; c.GreenG = m[1, 1]; c.GreenB = m[1, 2];
            c.BlueR = m[2, 0]; c.BlueG = m[2, 1]; c.BlueB = m[2, 2];
            return c;
        }

        private static int RowSum(int[,] m, int component)
        {
            return m[0, component] + m[1, component] + m[2, component];
        }

        /// <summary>
        /// The column (0 red, 1 green, 2 blue) that a primary's bar moves; -1 for a white bar.
        /// </summary>
        private static int ColumnOf(RodFlag flag)
        {
            switch (flag)
            {
                case RodFlag.RedR: case RodFlag.RedG: case RodFlag.RedB:
                case RodFlag.RedH: case RodFlag.RedS: case RodFlag.RedI:
                case RodFlag.RP: case RodFlag.RZ: case RodFlag.RW:
                    return 0;
                case RodFlag.GreenR: case RodFlag.GreenG: case RodFlag.GreenB:
                case RodFlag.GreenH: case RodFlag.GreenS: case RodFlag.GreenI:
                case RodFlag.GP: case RodFlag.GZ: case RodFlag.GW:
                    return 1;
                case RodFlag.BlueR: case RodFlag.BlueG: case RodFlag.BlueB:
                case RodFlag.BlueH: case RodFlag.BlueS: case RodFlag.BlueI:
                case RodFlag.BP: case RodFlag.BZ: case RodFlag.BW:
                    return 2;
                default:
                    return -1;
            }
        }

        private static bool InRange(int value)
        {
            return value >= 0 && value <= CoefficientMax;
        }

        /// <summary>
        /// Writes one primary's drives. Visual takes drives within range; balance also keeps
        /// every row sum (white's drive of each LED) within range.
        /// </summary>
        private static bool SetColumn(int column, RGB target, bool balance, ref Coefficient coef)
        {
            if (column < 0 || !InRange(target.R) || !InRange(target.G) || !InRange(target.B))
            {
                return false;
            }
            int[,] m = ToArray(coef);
            m[column, 0] = target.R;
            m[column, 1] = target.G;
            m[column, 2] = target.B;
            if (balance)
            {
                for (int component = 0; component < 3; component++)
                {
                    if (!InRange(RowSum(m, component)))
                    {
                        return false;
                    }
                }
            }
            coef = FromArray(m);
            return true;
        }

        /// <summary>
        /// Scales one LED's row so that white's drive of that LED becomes the target; the rounding
        /// rest goes to the primary of the same colour.
        /// </summary>
        private static bool SetWhite(int component, int target, ref Coefficient coef)
        {
            int[,] m = ToArray(coef);
            int sum = RowSum(m, component);
            RGBRange range = new RGBRange();
            CalculateBalanceRGBRodRange(coef, ref range);
            int min = component == 0 ? range.WhiteRMin : component == 1 ? range.WhiteGMin : range.WhiteBMin;
            int max = component == 0 ? range.WhiteRMax : component == 1 ? range.WhiteGMax : range.WhiteBMax;
            if (sum <= 0 || target < min || target > max)
            {
                return false;
            }
            int rest = target;
            for (int column = 0; column < 3; column++)
            {
                m[column, component] = (int)Math.Round((double)m[column, component] * target / sum);
                rest -= m[column, component];
            }
            m[component, component] += rest;
            if (!InRange(m[component, component]))
            {
                return false;
            }
            coef = FromArray(m);
            return true;
        }

        private static bool Adjust(RodFlag flag, RGB target, bool balance, ref Coefficient coef)
        {
            switch (flag)
            {
                case RodFlag.WhiteR:
                    return SetWhite(0, target.R, ref coef);
                case RodFlag.WhiteG:
                    return SetWhite(1, target.G, ref coef);
                case RodFlag.WhiteB:
                    return SetWhite(2, target.B, ref coef);
                default:
                    return SetColumn(ColumnOf(flag), target, balance, ref coef);
            }
        }

        #endregion

        #region RGB与HSI

        private static int NominalHue(Color color)
        {
            return color == Color.Green ? 120 : color == Color.Blue ? 240 : 0;
        }

        /// <summary>
        /// 将基色的RGB驱动转换为HSI；白色、负值、全零或无色调（三者相等）时返回false。
        /// </summary>
        public static bool IsRGBtoHSI(Color color, RGB rgb, ref HSI hsi)
        {
            if (color == Color.White || rgb.R < 0 || rgb.G < 0 || rgb.B < 0)
            {
                return false;
            }
            double r = rgb.R, g = rgb.G, b = rgb.B;
            double intensity = (r + g + b) / 3.0;
            double den = Math.Sqrt((r - g) * (r - g) + (r - b) * (g - b));
            if (intensity <= 0 || den <= 0)
            {
                return false;
            }
            double cos = Math.Max(-1.0, Math.Min(1.0, 0.5 * ((r - g) + (r - b)) / den));
            double hue = Math.Acos(cos) * 180.0 / Math.PI;
            if (b > g)
            {
                hue = 360.0 - hue;
            }
            double relative = hue - NominalHue(color);
            while (relative > 180.0)
            {
                relative -= 360.0;
            }
            while (relative <= -180.0)
            {
                relative += 360.0;
            }
            hsi.H = (int)Math.Round(relative);
            hsi.S = (int)Math.Round(SaturationMax * (1.0 - Math.Min(r, Math.Min(g, b)) / intensity));
            hsi.I = (int)Math.Round(intensity);
            return true;
        }

        /// <summary>
        /// HSI (hue relative to the primary) back to the primary's RGB drives.
        /// </summary>
        private static RGB HSItoRGB(Color color, HSI hsi)
        {
            double h = ((NominalHue(color) + hsi.H) % 360 + 360) % 360;
            double s = Math.Max(0, Math.Min(SaturationMax, hsi.S)) / (double)SaturationMax;
            double i = hsi.I;
            int sector = (int)(h / 120);
            double angle = (h - sector * 120) * Math.PI / 180.0;
            double low = i * (1 - s);
            double high = i * (1 + s * Math.Cos(angle) / Math.Cos(Math.PI / 3 - angle));
            double third = 3 * i - (low + high);
            double[] v = new double[3];
            v[sector % 3] = high;
            v[(sector + 1) % 3] = third;
            v[(sector + 2) % 3] = low;
            RGB rgb = new RGB();
            rgb.R = (int)Math.Round(v[0]);
            rgb.G = (int)Math.Round(v[1]);
            rgb.B = (int)Math.Round(v[2]);
            return rgb;
        }

        private static Color ColorOf(RodFlag flag)
        {
            int column = ColumnOf(flag);
            return column == 1 ? Color.Green : column == 2 ? Color.Blue : Color.Red;
        }

        #endregion

        #region 滑杆调节

        /// <summary>按均衡方式调节：基色列在范围内且白色各分量不溢出；白色滑杆按比例缩放该分量行。</summary>
        public static bool BalanceRGBAdjustCoefficient(RodFlag flag, RGB target, ref Coefficient coef)
        {
            return Adjust(flag, target, true, ref coef);
        }

        /// <summary>按视觉方式调节：基色列取所见的RGB值。</summary>
        public static bool VisualRGBAdjustCoefficient(RodFlag flag, RGB target, ref Coefficient coef)
        {
            return Adjust(flag, target, false, ref coef);
        }

        /// <summary>色度条的均衡调节：HSI换算为该基色的RGB后按均衡方式写入。</summary>
        public static bool BalanceHSIAdjustCoefficient(RodFlag flag, HSI target, ref Coefficient coef)
        {
            return Adjust(flag, HSItoRGB(ColorOf(flag), target), true, ref coef);
        }

        /// <summary>色度条的视觉调节。</summary>
        public static bool VisualHSIAdjustCoefficient(RodFlag flag, HSI target, ref Coefficient coef)
        {
            return Adjust(flag, HSItoRGB(ColorOf(flag), target), false, ref coef);
        }

        /// <summary>手动匹配页的调节：基色列取滑杆值。</summary>
        public static bool ManualRGBAdjustCoefficient(RodFlag flag, RGB target, ref Coefficient coef)
        {
            return Adjust(flag, target, false, ref coef);
        }

        #endregion

        #region 调节范围

        private static void SetPrimaryRange(ref RGBRange range, int diagonalMin, int offDiagonalMax)
        {
            range.RedRMin = range.GreenGMin = range.BlueBMin = diagonalMin;
            range.RedRMax = range.GreenGMax = range.BlueBMax = CoefficientMax;
            range.RedGMin = range.RedBMin = range.GreenRMin = range.GreenBMin = range.BlueRMin = range.BlueGMin = 0;
            range.RedGMax = range.RedBMax = range.GreenRMax = range.GreenBMax = range.BlueRMax = range.BlueGMax = offDiagonalMax;
            range.WhiteRMin = range.WhiteGMin = range.WhiteBMin = 0;
            range.WhiteRMax = range.WhiteGMax = range.WhiteBMax = CoefficientMax;
        }

        private static void SetHSIRange(ref HSIRange range, int hueSpan)
        {
            range.RedHMin = range.GreenHMin = range.BlueHMin = -hueSpan;
            range.RedHMax = range.GreenHMax = range.BlueHMax = hueSpan;
            range.RedSMin = range.GreenSMin = range.BlueSMin = 0;
            range.RedSMax = range.GreenSMax = range.BlueSMax = SaturationMax;
            range.RedIMin = range.GreenIMin = range.BlueIMin = 0;
            range.RedIMax = range.GreenIMax = range.BlueIMax = CoefficientMax;
        }

        /// <summary>普通调节的RGB范围：主分量不低于半驱动，其余分量不超过半驱动。</summary>
        public static void CalculateRGBRodRange(ref RGBRange range)
        {
            SetPrimaryRange(ref range, Unit / 2, Unit / 2);
        }

        /// <summary>普通调节的HSI范围。</summary>
        public static void CalculateHSIRodRange(ref HSIRange range)
        {
            SetHSIRange(ref range, HueSpan);
        }

        /// <summary>均衡调节的RGB范围（与普通调节相同，白色另由系数决定）。</summary>
        public static void CalculateBalanceRGBRodRange(ref RGBRange range)
        {
            SetPrimaryRange(ref range, Unit / 2, Unit / 2);
        }

        /// <summary>
        /// 均衡调节的范围，白色分量由给定系数决定：从1到该行的各元素都不超过最大值时的行和。
        /// </summary>
        public static void CalculateBalanceRGBRodRange(Coefficient coef, ref RGBRange range)
        {
            SetPrimaryRange(ref range, Unit / 2, Unit / 2);
            int[,] m = ToArray(coef);
            int[] min = new int[3];
            int[] max = new int[3];
            for (int component = 0; component < 3; component++)
            {
                int sum = RowSum(m, component);
                int largest = Math.Max(m[0, component], Math.Max(m[1, component], m[2, component]));
                if (sum > 0 && largest > 0)
                {
                    min[component] = 1;
                    max[component] = (int)Math.Min(3L * CoefficientMax, (long)sum * CoefficientMax / largest);
                }
            }
            range.WhiteRMin = min[0]; range.WhiteRMax = max[0];
            range.WhiteGMin = min[1]; range.WhiteGMax = max[1];
            range.WhiteBMin = min[2]; range.WhiteBMax = max[2];
        }

        /// <summary>均衡调节的HSI范围：色调只在基色两侧各一半范围内。</summary>
        public static void CalculateBalanceHSIRodRange(ref HSIRange range)
        {
            SetHSIRange(ref range, HueSpan / 2);
        }

        /// <summary>手动匹配的RGB范围：各分量0到最大值。</summary>
        public static void CalculateManualRGBRodRange(ref RGBRange range)
        {
            SetPrimaryRange(ref range, 0, CoefficientMax);
        }

        #endregion

        #region 自动均衡

        /// <summary>
        /// 三基色之和与白色的差：白色系数每一行之和减去匹配系数每一行之和。
        /// </summary>
        public static RGB CalculateSWError(Coefficient primaries, Coefficient white)
        {
            int[,] p = ToArray(primaries);
            int[,] w = ToArray(white);
            RGB error = new RGB();
            error.R = RowSum(w, 0) - RowSum(p, 0);
            error.G = RowSum(w, 1) - RowSum(p, 1);
            error.B = RowSum(w, 2) - RowSum(p, 2);
            return error;
        }

        /// <summary>One component's bisection: the share of the error applied so far lies in [Low, High].</summary>
        private class BalanceSearch
        {
            public bool Active;
            public int Error;
            public int Low;
            public int High;
            public int Proposed;
            public int[] BaseRow = new int[3];
        }

        private static readonly BalanceSearch[] _searches = { new BalanceSearch(), new BalanceSearch(), new BalanceSearch() };

        /// <summary>
        /// One step of the search for the part of the white difference that the operator accepts
        /// on the screen. The first call of a search (or a call with another difference) starts
        /// with the whole difference open; after that, isSetMin true (the last step was not
        /// accepted) raises the lower bound to it, false lowers the upper bound. Each step moves
        /// the row to the middle and shows white; when the bounds meet, the row keeps the upper
        /// bound and false ends the search.
        /// </summary>
        private static bool AutomaticBalanceComponent(int component, int error, bool isSetMin, ref Coefficient cur, ref Color color)
        {
            BalanceSearch search = _searches[component];
            int[,] m = ToArray(cur);
            if (!search.Active || search.Error != error)
            {
                search.Active = true;
                search.Error = error;
                search.Low = 0;
                search.High = Math.Abs(error);
                for (int column = 0; column < 3; column++)
                {
                    search.BaseRow[column] = m[column, component];
                }
            }
            else if (isSetMin)
            {
                search.Low = search.Proposed;
            }
            else
            {
                search.High = search.Proposed;
            }

            bool searching = search.High - search.Low > 1;
            search.Proposed = searching ? (search.Low + search.High) / 2 : search.High;
            int baseSum = search.BaseRow[0] + search.BaseRow[1] + search.BaseRow[2];
            int target = baseSum + Math.Sign(error) * search.Proposed;
            for (int column = 0; column < 3; column++)
            {
                m[column, component] = baseSum > 0
                    ? (int)Math.Round((double)search.BaseRow[column] * target / baseSum)
                    : search.BaseRow[column];
                m[column, component] = Math.Max(0, Math.Min(CoefficientMax, m[column, component]));
            }
            cur = FromArray(m);
            color = Color.White;
            if (!searching)
            {
                search.Active = false;
            }
            return searching;
        }

        /// <summary>红色分量的自动均衡一步。</summary>
        public static bool AutomaticBalanceRComponent(RGB error, bool isSetMin, ref Coefficient cur, ref Color color)
        {
            return AutomaticBalanceComponent(0, error.R, isSetMin, ref cur, ref color);
        }

        /// <summary>绿色分量的自动均衡一步。</summary>
        public static bool AutomaticBalanceGComponent(RGB error, bool isSetMin, ref Coefficient cur, ref Color color)
        {
            return AutomaticBalanceComponent(1, error.G, isSetMin, ref cur, ref color);
        }

        /// <summary>蓝色分量的自动均衡一步。</summary>
        public static bool AutomaticBalanceBComponent(RGB error, bool isSetMin, ref Coefficient cur, ref Color color)
        {
            return AutomaticBalanceComponent(2, error.B, isSetMin, ref cur, ref color);
        }

        #endregion

        #region 初始系数

        /// <summary>A gamut as XYZ columns (red, green, blue) of its primaries at full drive.</summary>
        private static Matrix ToXYZ(CGamut g)
        {
            Matrix m = new Matrix(3, 3);
            double[][] p = { new[] { g.RedCx, g.RedCy, g.RedLum }, new[] { g.GreenCx, g.GreenCy, g.GreenLum }, new[] { g.BlueCx, g.BlueCy, g.BlueLum } };
            for (int column = 0; column < 3; column++)
            {
                double x = p[column][0], y = p[column][1], lum = p[column][2];
                if (y <= 0 || lum <= 0)
                {
                    return null;
                }
                m[0, column] = x * lum / y;
                m[1, column] = lum;
                m[2, column] = (1 - x - y) * lum / y;
            }
            return m;
        }

        /// <summary>
        /// 计算各批次的初始调节系数：每批次的三基色（测量色域）映射到同一目标色域。目标为目标批次的
        /// 色域（有目标批次时），否则为各批次基色色坐标的平均、亮度的最小值。所有批次按同一比例缩放，
        /// 使最大的白色分量为满驱动；负的驱动（目标超出该批次色域）取0。硬件调节时（测量时卡上系数
        /// 已生效）结果再与屏上系数相乘。任一色域无效或矩阵不可逆时返回false。
        /// </summary>
        public static bool InitialAdjustCoefficient(bool isHardAdjust, bool isHasTarget, Dictionary<int, CGamut> measureCG,
            Dictionary<int, Coefficient> screenCoef, int targetIndex, ref Dictionary<int, Coefficient> result)
        {
            if (measureCG == null || measureCG.Count == 0 || screenCoef == null)
            {
                return false;
            }
            CGamut target;
            if (isHasTarget)
            {
                if (!measureCG.TryGetValue(targetIndex, out target))
                {
                    return false;
                }
            }
            else
            {
                target = new CGamut();
                target.RedLum = target.GreenLum = target.BlueLum = double.MaxValue;
                foreach (CGamut g in measureCG.Values)
                {
                    target.RedCx += g.RedCx / measureCG.Count; target.RedCy += g.RedCy / measureCG.Count;
                    target.GreenCx += g.GreenCx / measureCG.Count; target.GreenCy += g.GreenCy / measureCG.Count;
                    target.BlueCx += g.BlueCx / measureCG.Count; target.BlueCy += g.BlueCy / measureCG.Count;
                    target.RedLum = Math.Min(target.RedLum, g.RedLum);
                    target.GreenLum = Math.Min(target.GreenLum, g.GreenLum);
                    target.BlueLum = Math.Min(target.BlueLum, g.BlueLum);
                }
            }
            Matrix targetXYZ = ToXYZ(target);
            if (targetXYZ == null)
            {
                return false;
            }

            Dictionary<int, double[,]> drives = new Dictionary<int, double[,]>();
            double largestWhite = 0;
            foreach (KeyValuePair<int, Coefficient> pair in screenCoef)
            {
                CGamut g;
                Matrix measured;
                if (!measureCG.TryGetValue(pair.Key, out g) || (measured = ToXYZ(g)) == null
                    || Math.Abs(_matrixOperation.GetDeterminantMartrix(measured)) < 1e-12)
                {
                    return false;
                }
                // measured * drive = target: drive[component, column] in fractions of full drive
                Matrix drive = _matrixOperation.Multiply(_matrixOperation.GetInverseMartrix(measured), targetXYZ);
                double[,] d = new double[3, 3];
                for (int component = 0; component < 3; component++)
                {
                    double white = 0;
                    for (int column = 0; column < 3; column++)
                    {
                        d[component, column] = Math.Max(0, drive[component, column]);
                        white += d[component, column];
                    }
                    largestWhite = Math.Max(largestWhite, white);
                }
                drives[pair.Key] = d;
            }
            if (largestWhite <= 0)
            {
                return false;
            }

            result = new Dictionary<int, Coefficient>();
            foreach (KeyValuePair<int, double[,]> pair in drives)
            {
                int[,] m = new int[3, 3];
                int[,] screen = ToArray(screenCoef[pair.Key]);
                for (int column = 0; column < 3; column++)
                {
                    for (int component = 0; component < 3; component++)
                    {
                        double value = pair.Value[component, column] / largestWhite * Unit;
                        if (isHardAdjust)
                        {
                            // The screen's own matrix already drives the LEDs: new = screen x adjust.
                            double composed = 0;
                            for (int k = 0; k < 3; k++)
                            {
                                composed += screen[k, component] * (pair.Value[k, column] / largestWhite);
                            }
                            value = composed;
                        }
                        m[column, component] = Math.Max(0, Math.Min(CoefficientMax, (int)Math.Round(value)));
                    }
                }
                result[pair.Key] = FromArray(m);
            }
            return true;
        }

        #endregion

        #region 系数判断

        /// <summary>将系数各分量限制在0到最大值之间。</summary>
        public static void JudgeCoefficientOverflow(Coefficient source, ref Coefficient result)
        {
            int[,] m = ToArray(source);
            for (int column = 0; column < 3; column++)
            {
                for (int component = 0; component < 3; component++)
                {
                    m[column, component] = Math.Max(0, Math.Min(CoefficientMax, m[column, component]));
                }
            }
            result = FromArray(m);
        }

        /// <summary>系数有效：各基色的主分量大于0且矩阵可逆。</summary>
        public static bool JudgeCoefficientEffective(Coefficient coef)
        {
            if (coef.RedR <= 0 || coef.GreenG <= 0 || coef.BlueB <= 0)
            {
                return false;
            }
            int[,] a = ToArray(coef);
            Matrix m = new Matrix(3, 3);
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    m[i, j] = a[i, j];
                }
            }
            return Math.Abs(_matrixOperation.GetDeterminantMartrix(m)) > 0;
        }

        #endregion
    }
}
