using System;
using System.Collections.Generic;
using MatrixEx;
using CoefficientAdjustment.CommonData;

namespace CoefficientAdjustment
{
    /// <summary>
    /// 批次系数调节 (written for the build: the tree does not hold the coefficient adjustment
    /// library; the members are the ones 291's batch pages (UC_BoxState and its states) call,
    /// with rules written from their comments). An adjustment coefficient is relative to a
    /// batch's own coefficients (Unit on the diagonal leaves a batch as it is); the upload
    /// coefficient is their product. White's drive of an LED is the sum of that LED's row and may
    /// not exceed Unit. Unit, the reduction share without a colorimeter and the nominal LED
    /// primaries of CalculateCorrectAndTargetColorGamut are placeholders: the tree gives none.
    /// </summary>
    public static class AdjustCoefficient
    {
        /// <summary>满驱动（不改变批次系数的对角值）</summary>
        public const int Unit = 2048;

        /// <summary>无色度计时每个基色混入其它两色的比例（1/16）</summary>
        public const int ReduceShareDivisor = 16;

        /// <summary>扩展值的满值（千分比：基色从调节后的列移到纯色的比例）</summary>
        public const int ExtendMax = 1000;

        /// <summary>每个基色的目视测试次数</summary>
        public const int TestsPerColor = 3;

        private static readonly MatrixOperation _matrixOperation = new MatrixOperation();

        #region 行列

        private static int[,] ToArray(Coefficient c)
        {
            // [column (primary), component (LED)]
            return new int[,] { { c.redRCoef, c.redGCoef, c.redBCoef }, { c.greenRCoef, c.greenGCoef, c.greenBCoef }, { c.blueRCoef, c.blueGCoef, c.blueBCoef } };
        }

        private static Coefficient FromArray(int[,] m)
        {
            Coefficient c = new Coefficient();
            c.redRCoef = m[0, 0]; c.redGCoef = m[0, 1]; c.redBCoef = m[0, 2];
            c.greenRCoef = m[1, 0]; c.greenGCoef = m[1, 1]; c.greenBCoef = m[1, 2];
            c.blueRCoef = m[2, 0]; c.blueGCoef = m[2, 1]; c.blueBCoef = m[2, 2];
            return c;
        }

        private static int RowSum(int[,] m, int component)
        {
            return m[0, component] + m[1, component] + m[2, component];
        }

        private static int ColumnOf(LEDColor color)
        {
            return color == LEDColor.Green ? 1 : color == LEDColor.Blue ? 2 : color == LEDColor.Red ? 0 : -1;
        }

        private static bool RowsWithinUnit(int[,] m)
        {
            for (int component = 0; component < 3; component++)
            {
                if (RowSum(m, component) > Unit)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 初调与上传系数

        /// <summary>
        /// 无色度计时缩小色域：每个基色保留主分量的(1-2/16)，其余两灯各混入主分量的1/16，白色各灯的驱动
        /// 不变而基色变得不那么饱和，各批次的差别随之变小。
        /// </summary>
        public static CAType AdjustCoefficientToReduceColorGamut_NoneColorimeter(Coefficient source, ref Coefficient result)
        {
            int[,] m = ToArray(source);
            int[,] reduced = new int[3, 3];
            for (int column = 0; column < 3; column++)
            {
                int main = m[column, column];
                if (main <= 0)
                {
                    return CAType.ParameterError;
                }
                int share = main / ReduceShareDivisor;
                for (int component = 0; component < 3; component++)
                {
                    reduced[column, component] = component == column ? main - 2 * share : m[column, component] + share;
                }
            }
            if (!RowsWithinUnit(reduced))
            {
                return CAType.CoefficientOverflow;
            }
            result = FromArray(reduced);
            return CAType.OK;
        }

        /// <summary>
        /// 上传系数：批次原系数与调节系数之积（原系数的每一列按调节系数的份额混合）。
        /// </summary>
        public static Coefficient GetUpLoadCoefficient(Coefficient original, Coefficient adjust)
        {
            int[,] o = ToArray(original);
            int[,] a = ToArray(adjust);
            int[,] upload = new int[3, 3];
            for (int column = 0; column < 3; column++)
            {
                for (int component = 0; component < 3; component++)
                {
                    long sum = 0;
                    for (int k = 0; k < 3; k++)
                    {
                        sum += (long)o[k, component] * a[column, k];
                    }
                    upload[column, component] = (int)Math.Max(0, Math.Min(ushort.MaxValue, Math.Round(sum / (double)Unit)));
                }
            }
            return FromArray(upload);
        }

        /// <summary>
        /// 判断白色各分量（各行之和）是否超过满驱动；whiteRGBSumMax 给出允许的最大值。
        /// </summary>
        public static void JudgeWhiteRGBComponentIsOverflow(Coefficient coef, ref WhiteRGBOverflow overflow, ref int whiteRGBSumMax)
        {
            int[,] m = ToArray(coef);
            bool r = RowSum(m, 0) > Unit, g = RowSum(m, 1) > Unit, b = RowSum(m, 2) > Unit;
            whiteRGBSumMax = Unit;
            overflow = r && g && b ? WhiteRGBOverflow.RedGreenBlue
                : r && g ? WhiteRGBOverflow.RedGreen
                : r && b ? WhiteRGBOverflow.RedBlue
                : g && b ? WhiteRGBOverflow.GreenBlue
                : r ? WhiteRGBOverflow.Red
                : g ? WhiteRGBOverflow.Green
                : b ? WhiteRGBOverflow.Blue
                : WhiteRGBOverflow.NotOverflowing;
        }

        #endregion

        #region 微调

        /// <summary>
        /// 微调阈值：基色页每个分量从0（主分量从Unit/2）到使该行之和不超过满驱动的最大值；白色页（None）
        /// 每个分量从Unit/2到Unit。
        /// </summary>
        public static void CalculateLEDThreshold(Dictionary<int, Coefficient> coefs, LEDColor color, ref Dictionary<int, RGBThreshold> thresholds)
        {
            if (thresholds == null)
            {
                thresholds = new Dictionary<int, RGBThreshold>();
            }
            thresholds.Clear();
            int column = ColumnOf(color);
            foreach (KeyValuePair<int, Coefficient> pair in coefs)
            {
                int[,] m = ToArray(pair.Value);
                int[] min = new int[3];
                int[] max = new int[3];
                for (int component = 0; component < 3; component++)
                {
                    if (column < 0)
                    {
                        min[component] = Unit / 2;
                        max[component] = Unit;
                    }
                    else
                    {
                        min[component] = component == column ? Unit / 2 : 0;
                        max[component] = Math.Max(min[component], Unit - (RowSum(m, component) - m[column, component]));
                    }
                }
                RGBThreshold threshold = new RGBThreshold();
                threshold.minR = min[0]; threshold.maxR = max[0];
                threshold.minG = min[1]; threshold.maxG = max[1];
                threshold.minB = min[2]; threshold.maxB = max[2];
                thresholds[pair.Key] = threshold;
            }
        }

        /// <summary>
        /// 微调一个分量：基色页改写该基色列的分量，白色页（None）按比例缩放该行使白色该分量取新值。
        /// </summary>
        public static void MicroAdjustCoefficient(RGBComponent component, int value, LEDColor color, ref Coefficient coef)
        {
            int[,] m = ToArray(coef);
            int row = (int)component;
            int column = ColumnOf(color);
            if (column >= 0)
            {
                m[column, row] = value;
            }
            else
            {
                int sum = RowSum(m, row);
                if (sum <= 0)
                {
                    return;
                }
                int rest = value;
                for (int c = 0; c < 3; c++)
                {
                    m[c, row] = (int)Math.Round((double)m[c, row] * value / sum);
                    rest -= m[c, row];
                }
                m[row, row] += rest;
            }
            coef = FromArray(m);
        }

        /// <summary>
        /// 开始目视优化：在微调后的系数（reduce）与白场微调后的系数（white）之间，对红、绿、蓝各做
        /// TestsPerColor 次二分测试。
        /// </summary>
        public static CAType EstimateMicroAdjustCoefficient(Coefficient reduce, Coefficient white, out CoefficientObject coefObject)
        {
            coefObject = new CoefficientObject();
            coefObject.baseCoef = reduce;
            coefObject.whitePriorityCoef = white;
            coefObject.coefficient = reduce;
            coefObject.forecastCoef = reduce;
            coefObject.nTotalTest = 3 * TestsPerColor;
            coefObject.color = LEDColor.Red;
            if (!RowsWithinUnit(ToArray(white)))
            {
                return CAType.CoefficientOverflow;
            }
            return CAType.OK;
        }

        /// <summary>
        /// 目视优化的一步：第一次调用给出第一个测试；之后按上一次的回答（checkFlag 为 true 表示不满意，
        /// 向白场系数靠近；否则向微调系数靠近）缩小该基色的区间并给出下一个测试。全部测试完成（或
        /// isFinish 为 true）时 coefFlag 置位，coefficient 为结果。
        /// </summary>
        public static CAType CalculateMicroAdjustCoefficient(ref CoefficientObject coefObject, bool isFinish = false)
        {
            if (coefObject == null || coefObject.nTotalTest <= 0)
            {
                return CAType.ParameterError;
            }
            int column = ColumnOf(coefObject.color);
            if (coefObject.nCurrentTestNumber > 0 && !isFinish && column >= 0)
            {
                if (coefObject.checkFlag)
                {
                    coefObject.low[column] = coefObject.proposed[column];
                }
                else
                {
                    coefObject.high[column] = coefObject.proposed[column];
                }
            }
            if (isFinish || coefObject.nCurrentTestNumber >= coefObject.nTotalTest)
            {
                coefObject.coefFlag = true;
                coefObject.coefficient = Mix(coefObject, coefObject.high);
                coefObject.forecastCoef = coefObject.coefficient;
                return CAType.OK;
            }

            int next = coefObject.nCurrentTestNumber / TestsPerColor;
            coefObject.color = next == 0 ? LEDColor.Red : next == 1 ? LEDColor.Green : LEDColor.Blue;
            double[] shares = (double[])coefObject.high.Clone();
            shares[next] = (coefObject.low[next] + coefObject.high[next]) / 2;
            coefObject.proposed[next] = shares[next];
            coefObject.forecastCoef = Mix(coefObject, shares);
            coefObject.nCurrentTestNumber++;
            return CAType.OK;
        }

        /// <summary>Each primary's column at its share of the way from the base to the white-priority column.</summary>
        private static Coefficient Mix(CoefficientObject coefObject, double[] shares)
        {
            int[,] b = ToArray(coefObject.baseCoef);
            int[,] w = ToArray(coefObject.whitePriorityCoef);
            int[,] m = new int[3, 3];
            for (int column = 0; column < 3; column++)
            {
                for (int component = 0; component < 3; component++)
                {
                    m[column, component] = (int)Math.Round(b[column, component] + (w[column, component] - b[column, component]) * shares[column]);
                }
            }
            return FromArray(m);
        }

        #endregion

        #region 色域扩展

        /// <summary>
        /// 扩展范围：每个基色可以从调节后的列向纯色移动的最大千分比，使所有批次的白色各分量都不超过满
        /// 驱动。有色度计时（isGun）要求每个批次都有测量色域。
        /// </summary>
        public static CAType CalculateExtendThreshold(bool isGun, bool isMicro, Dictionary<int, ColorGamut> measureCG,
            Dictionary<int, Coefficient> originalCoef, Dictionary<int, Coefficient> coefs, ref RGBThreshold threshold)
        {
            if (coefs == null || coefs.Count == 0)
            {
                return CAType.ParameterError;
            }
            int[] max = { ExtendMax, ExtendMax, ExtendMax };
            foreach (KeyValuePair<int, Coefficient> pair in coefs)
            {
                if (isGun && (measureCG == null || !measureCG.ContainsKey(pair.Key)))
                {
                    return CAType.ColorGamutError;
                }
                int[,] m = ToArray(pair.Value);
                if (!RowsWithinUnit(m))
                {
                    return CAType.CoefficientOverflow;
                }
                for (int column = 0; column < 3; column++)
                {
                    // Moving the column by e/1000 toward Unit on its own LED changes that LED's row
                    // by e/1000 * (Unit - m[column, column]); the other rows only lose drive.
                    int room = Unit - RowSum(m, column);
                    int grow = Unit - m[column, column];
                    if (grow > 0)
                    {
                        max[column] = Math.Min(max[column], (int)((long)room * ExtendMax / grow));
                    }
                }
            }
            threshold.minR = threshold.minG = threshold.minB = 0;
            threshold.maxR = max[0];
            threshold.maxG = max[1];
            threshold.maxB = max[2];
            return CAType.OK;
        }

        /// <summary>
        /// 手动扩展一个基色：每个批次在已扩展的系数上把该基色列改为调节后的列向纯色移动 value 千分比
        /// （限制在阈值内）。
        /// </summary>
        public static void ManualAdjustExtendCoefficient(RGBComponent channel, int value, RGBThreshold threshold,
            Dictionary<int, Coefficient> coefs, ref Dictionary<int, Coefficient> extendCoefs)
        {
            int column = (int)channel;
            int min = column == 0 ? threshold.minR : column == 1 ? threshold.minG : threshold.minB;
            int max = column == 0 ? threshold.maxR : column == 1 ? threshold.maxG : threshold.maxB;
            value = Math.Max(min, Math.Min(max, value));
            if (extendCoefs == null)
            {
                extendCoefs = new Dictionary<int, Coefficient>();
            }
            foreach (KeyValuePair<int, Coefficient> pair in coefs)
            {
                int[,] source = ToArray(pair.Value);
                Coefficient current;
                int[,] m = ToArray(extendCoefs.TryGetValue(pair.Key, out current) ? current : pair.Value);
                for (int component = 0; component < 3; component++)
                {
                    int pure = component == column ? Unit : 0;
                    m[column, component] = (int)Math.Round(source[column, component] + (pure - source[column, component]) * (double)value / ExtendMax);
                }
                extendCoefs[pair.Key] = FromArray(m);
            }
        }

        /// <summary>
        /// 由调节系数计算各批次调节后的色域与目标色域。没有测量值传入，LED 的基色取名义值（Rec.709 色坐标，
        /// 亮度为白色的 0.2126、0.7152、0.0722）；目标色域取各批次基色色坐标的平均、亮度的最小值。
        /// </summary>
        public static void CalculateCorrectAndTargetColorGamut(bool isMicroMethod, Dictionary<int, Coefficient> coefs,
            out Dictionary<int, ColorGamut> correctCG, out ColorGamut extendCG)
        {
            double[][] nominal = { new[] { 0.64, 0.33, 0.2126 }, new[] { 0.30, 0.60, 0.7152 }, new[] { 0.15, 0.06, 0.0722 } };
            Matrix led = new Matrix(3, 3);
            for (int k = 0; k < 3; k++)
            {
                double x = nominal[k][0], y = nominal[k][1], lum = nominal[k][2];
                led[0, k] = x * lum / y;
                led[1, k] = lum;
                led[2, k] = (1 - x - y) * lum / y;
            }
            correctCG = new Dictionary<int, ColorGamut>();
            extendCG = new ColorGamut();
            if (coefs == null || coefs.Count == 0)
            {
                return;
            }
            double[] minLum = { double.MaxValue, double.MaxValue, double.MaxValue };
            double[,] sumXY = new double[3, 2];
            foreach (KeyValuePair<int, Coefficient> pair in coefs)
            {
                int[,] m = ToArray(pair.Value);
                Matrix drive = new Matrix(3, 3);
                for (int column = 0; column < 3; column++)
                {
                    for (int component = 0; component < 3; component++)
                    {
                        drive[component, column] = m[column, component] / (double)Unit;
                    }
                }
                Matrix xyz = _matrixOperation.Multiply(led, drive);
                double[] cx = new double[3], cy = new double[3], lum = new double[3];
                for (int column = 0; column < 3; column++)
                {
                    double total = xyz[0, column] + xyz[1, column] + xyz[2, column];
                    cx[column] = total > 0 ? xyz[0, column] / total : 0;
                    cy[column] = total > 0 ? xyz[1, column] / total : 0;
                    lum[column] = xyz[1, column];
                    sumXY[column, 0] += cx[column];
                    sumXY[column, 1] += cy[column];
                    minLum[column] = Math.Min(minLum[column], lum[column]);
                }
                ColorGamut cg = new ColorGamut();
                cg.redCx = cx[0]; cg.redCy = cy[0]; cg.redLum = lum[0];
                cg.greenCx = cx[1]; cg.greenCy = cy[1]; cg.greenLum = lum[1];
                cg.blueCx = cx[2]; cg.blueCy = cy[2]; cg.blueLum = lum[2];
                correctCG[pair.Key] = cg;
            }
            int n = coefs.Count;
            extendCG.redCx = sumXY[0, 0] / n; extendCG.redCy = sumXY[0, 1] / n; extendCG.redLum = minLum[0];
            extendCG.greenCx = sumXY[1, 0] / n; extendCG.greenCy = sumXY[1, 1] / n; extendCG.greenLum = minLum[1];
            extendCG.blueCx = sumXY[2, 0] / n; extendCG.blueCy = sumXY[2, 1] / n; extendCG.blueLum = minLum[2];
        }

        #endregion
    }
}
