/*
 * Converts per-pixel 3×3 color coefficient sets between matrix form and the HSI color model, so
 * the three primaries can be read and retuned as hue, saturation and intensity. UpdateHSI pools
 * every zone's coefficients, averages them with GetAverageCoef and turns each column of the
 * average into one HSI value. UpdatePixelCoefs takes three such values back, rebuilds a target
 * average and lets AjustEveryPixelCoef apply the same linear change to every pixel. It passes the
 * input list and both averages through instance fields, so one instance should not run two updates
 * at once. RGB channels, HSI intensity and output coefficients are capped at
 * (ushort)(IntensityLimit.MAX × 1.2), which is 2456 while MAX is 2047.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Nova.Correction.UI
{
    #region 颜色结构

    /// <summary>
    /// RGB颜色结构
    /// </summary>
    public struct RGB
    {
        /// <summary>
        /// These fields are written only through R/G/B or the constructor, which all apply the 2456
        /// cap. A default RGB holds zeros.
        /// </summary>
        private ushort red; //红色分量
        private ushort green; //绿色分量
        private ushort blue; //蓝色分量

        /// <summary>
        /// 红色色分量 
        /// </summary>
        [System.ComponentModel.Description("三原色中的红色分量")]
        public ushort R
        {
            get { return red; }
            // The cap is truncated to ushort: 2047 × 1.2 = 2456.4 becomes 2456. So assigning 3000
            // stores 2456, while 2000 is kept as given.
            set { red = (value > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : ((value < 0) ? (ushort)0 : value); }
        }
        /// <summary>
        /// 绿色色分量
        /// </summary>
        [System.ComponentModel.Description("三原色中的绿色分量")]
        public ushort G
        {
            get { return green; }
            set { green = (value > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : ((value < 0) ? (ushort)0 : value); }
        }
        /// <summary>
        /// 蓝色色分量 
        /// </summary>
        [System.ComponentModel.Description("三原色中的蓝色分量")]
        public ushort B
        {
            get { return blue; }
            set { blue = (value > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : ((value < 0) ? (ushort)0 : value); }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public RGB(ushort r, ushort g, ushort b)
        {
            // Uses the same cap as the setters, so constructing and assigning store identical
            // values.
            red = (r > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : ((r < 0) ? (ushort)0 : r);
            green = (g > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : ((g < 0) ? (ushort)0 : g);
            blue = (b > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : ((b < 0) ? (ushort)0 : b);
        }
    }

    /// <summary>
    /// HSI颜色模型结构
    /// </summary>
    public struct HSI
    {
        /// <summary>
        /// Hue is kept in degrees within [0, 360), saturation within [0, 1] and intensity within
        /// [0, 2456], both by the setters and by the constructor.
        /// </summary>
        private double hue; //色调
        private double saturation; //饱和度
        private double intensity; //亮度

        /// <summary>
        /// 色调
        /// </summary>
        [System.ComponentModel.Description("色调分量")]
        public double H
        {
            get { return hue; }
            // Out-of-range hues do not wrap around the circle: 360 and 725 both become 0, and any
            // negative hue also becomes 0.
            set { hue = value >= 360 ? 0 : (value < 0 ? 0 : value); }
        }
        /// <summary>
        /// 饱和度
        /// </summary>
        [System.ComponentModel.Description("饱和度分量")]
        public double S
        {
            get { return saturation; }
            set { saturation = (value > 1 ? 1 : (value < 0 ? 0 : value)); }
        }
        /// <summary>
        /// 亮度
        /// </summary>
        [System.ComponentModel.Description("亮度分量")]
        public double I
        {
            get { return intensity; }
            // RGBtoHSI yields intensities only within [0, about 1.2] because it divides by MAX
            // first, well inside this cap.
            set { intensity = value > (ushort)(IntensityLimit.MAX * 1.2) ? (ushort)(IntensityLimit.MAX * 1.2) : (value < 0 ? 0 : value); }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public HSI(double h, double s, double i)
        {
            hue = (h >= 360 ? 0 : (h < 0 ? 0 : h));
            saturation = (s > 1 ? 1 : (s < 0 ? 0 : s));
            intensity = (i > (ushort)(IntensityLimit.MAX * 1.2)) ? (ushort)(IntensityLimit.MAX * 1.2) : (i < 0 ? 0 : i);
        }
    }

    #endregion

    /// <summary>
    /// 进行颜色空间转换
    /// </summary>
    public class ColorSpaceConvert
    {
        #region RGB和HSI颜色空间转换

        /// <summary>
        /// 从HSI颜色空间向RGB颜色空间转换
        /// </summary>
        /// <param name="hsi">HSI的值</param>
        /// <returns>转换后的RGB值</returns>
        public RGB HSItoRGB(HSI hsi)
        {
            //中间变量
            double r = 0, g = 0, b = 0;

            // Zero saturation is grey, so all three channels equal I. HSI(0, 0, 0.5) gives 0.5 ×
            // 2047 = 1023.5 per channel, which Convert.ToUInt16 rounds to the even neighbour,
            // 1024.
            if (hsi.S == 0)
            {
                r = g = b = hsi.I;
            }
            else
            {
                // Splits the hue circle into three 120° sectors. floor(H/60) is 0–5 because H
                // stays in [0, 360), and each pair of cases shares one sector's formula. For
                // example, H = 90 gives 1.5, floor 1, the red–green sector.
                double hue = hsi.H / 60;
                switch ((int)System.Math.Floor(hue))
                {
                    case 0:
                    case 1:
                        // In the red–green sector blue is the minimum, red comes from the cosine
                        // ratio, and green makes r + g + b equal 3I. Example with H = 0, S = 1, I
                        // = 1/3: b = 0, r = 1/3 × (1 + cos 0 / cos 60°) = 1, g = 1 − 1 = 0.
                        b = hsi.I * (1 - hsi.S);
                        r = hsi.I * (1 + (hsi.S * System.Math.Cos(hsi.H * System.Math.PI / 180) / System.Math.Cos((60 - hsi.H) * System.Math.PI / 180)));
                        g = 3 * hsi.I - (b + r);
                        break;
                    case 2:
                    case 3:
                        // Same scheme rotated by 120°: red is the minimum and blue closes the sum
                        // to 3I.
                        r = hsi.I * (1 - hsi.S);
                        g = hsi.I * (1 + (hsi.S * System.Math.Cos((hsi.H - 120) * System.Math.PI / 180) / System.Math.Cos((180 - hsi.H) * System.Math.PI / 180)));
                        b = 3 * hsi.I - (r + g);
                        break;
                    case 4:
                    case 5:
                        // Rotated by 240°: green is the minimum and red closes the sum to 3I.
                        g = hsi.I * (1 - hsi.S);
                        b = hsi.I * (1 + (hsi.S * System.Math.Cos((hsi.H - 240) * System.Math.PI / 180) / System.Math.Cos((300 - hsi.H) * System.Math.PI / 180)));
                        r = 3 * hsi.I - (g + b);
                        break;
                }
            }

            // Scales the normalised channels back to coefficient units, so the H = 0, S = 1, I =
            // 1/3 example gives RGB(2047, 0, 0). Convert.ToUInt16 rounds to nearest and throws
            // OverflowException for a negative or over-65535 product. The RGB constructor then
            // caps each channel at 2456.
            return new RGB(System.Convert.ToUInt16(r * IntensityLimit.MAX), System.Convert.ToUInt16(g * IntensityLimit.MAX), System.Convert.ToUInt16(b * IntensityLimit.MAX));
        }

        /// <summary>
        /// Runs the same HSI-to-RGB math as HSItoRGB but scales by 255 instead of
        /// IntensityLimit.MAX. So S = 0 with I = 1/3 yields 85 per channel.
        /// </summary>
        public RGB HSItoRGB255(HSI hsi)
        {
            //中间变量
            double r = 0, g = 0, b = 0;

            if (hsi.S == 0)
            {
                r = g = b = hsi.I;
            }
            else
            {
                double hue = hsi.H / 60;
                switch ((int)System.Math.Floor(hue))
                {
                    case 0:
                    case 1:
                        b = hsi.I * (1 - hsi.S);
                        r = hsi.I * (1 + (hsi.S * System.Math.Cos(hsi.H * System.Math.PI / 180) / System.Math.Cos((60 - hsi.H) * System.Math.PI / 180)));
                        g = 3 * hsi.I - (b + r);
                        break;
                    case 2:
                    case 3:
                        r = hsi.I * (1 - hsi.S);
                        g = hsi.I * (1 + (hsi.S * System.Math.Cos((hsi.H - 120) * System.Math.PI / 180) / System.Math.Cos((180 - hsi.H) * System.Math.PI / 180)));
                        b = 3 * hsi.I - (r + g);
                        break;
                    case 4:
                    case 5:
                        g = hsi.I * (1 - hsi.S);
                        b = hsi.I * (1 + (hsi.S * System.Math.Cos((hsi.H - 240) * System.Math.PI / 180) / System.Math.Cos((300 - hsi.H) * System.Math.PI / 180)));
                        r = 3 * hsi.I - (g + b);
                        break;
                }
            }

            return new RGB(System.Convert.ToUInt16(r * 255), System.Convert.ToUInt16(g * 255), System.Convert.ToUInt16(b * 255));
        }
        /// <summary>
        /// 从RGB颜色空间向HSI颜色空间转换
        /// </summary>
        /// <param name="rgb">RGB的值</param>
        /// <returns> 转换后的HSI值</returns>
        public HSI RGBtoHSI(RGB rgb)
        {
            // Normalises each channel by MAX, so 2047 becomes 1.0 and the 2456 cap about 1.2.
            double r = rgb.R / (double)IntensityLimit.MAX;
            double g = rgb.G / (double)IntensityLimit.MAX;
            double b = rgb.B / (double)IntensityLimit.MAX;

            double min = System.Math.Min(r, System.Math.Min(g, b));
            double max = System.Math.Max(r, System.Math.Max(g, b));

            //当R=G=B时，表示灰色，此时S=0
            if (min == max)
            {
                // Grey input returns hue 0 and saturation 0. This also keeps r = g = b away from
                // the zero denominator in temp1 / temp2 and, for black, from dividing by r + g +
                // b.
                return new HSI(0, 0, (r + g + b) / 3);
            }

            double temp1 = ((r - g) + (r - b)) / 2;
            double temp2 = System.Math.Sqrt((r - g) * (r - g) + (r - b) * (g - b));

            //计算HSI的H值，G>=B？ H = θ ： H = 360 -θ
            double h = System.Math.Acos(temp1 / temp2) * 180 / System.Math.PI;
            // Acos only gives 0–180°, so hues past 180° are recovered by mirroring when blue
            // exceeds green. RGB(2047, 0, 0) gives temp1 = 1, temp2 = 1, h = 0, s = 1, i = 1/3,
            // the inverse of the HSItoRGB example.
            if (g < b)
            {
                h = 360 - h;
            }

            //计算HSI的S值，S = 1 - 3*min(R,G,B)/(R+G+B)
            double s = 1 - 3 * min / (r + g + b);

            //计算HSI的I值，I = (R+G+B)/3
            double i = (r + g + b) / 3;

            return new HSI(h, s, i);
        }
        #endregion

        #region 计算矩阵系数

        /// <summary>
        /// 按照校正表中的RGB三色HSI值进行调色匹配
        /// </summary>
        /// <param name="InputZoneCoefs">输入的逐点系数</param>
        /// <param name="Hsi">RGB三色的HSI值</param>
        /// <param name="OutputZoneCoefs">调色后的逐点系数</param>
        public void UpdatePixelCoefs(List<PixelCoefs> InputZoneCoefs, HSI[] Hsi, out List<PixelCoefs> OutputZoneCoefs)
        {
            // Stays null if AjustEveryPixelCoef catches an exception. Otherwise it gets one
            // corrected entry per input entry, in input order.
            OutputZoneCoefs = null;
            // Holds the caller's list itself, not a copy. AjustEveryPixelCoef reads it later
            // through this field.
            _originalCoefsList = InputZoneCoefs;//暂时使用经过亮度曲线和高亮调节後的参数

            _originalAverageCoef = GetAverageCoef(InputZoneCoefs);
            // PixelCoefs is a struct, so this copies the average. The assignments below change
            // only the target, and the original average stays intact for OldMatrix.
            _newAverageCoef = _originalAverageCoef;
      
            // Hsi needs at least three entries, ordered red, green, blue. Entry k replaces column
            // k of the average (Rr/Gr/Br, then Rg/Gg/Bg, then Rb/Gb/Bb), the same layout
            // PixelCoefToHSI reads.
            for (int i = 0; i < 3; i++)
            {
                // Each HSI becomes one column scaled by MAX. So passing back UpdateHSI's values
                // unchanged rebuilds the original average up to rounding and the 2456 cap.
                RGB rgb = HSItoRGB(Hsi[i]);

                switch (i)
                {
                    case 0:
                        _newAverageCoef.Rr = rgb.R;
                        _newAverageCoef.Gr = rgb.G;
                        _newAverageCoef.Br = rgb.B;
                        break;
                    case 1:
                        _newAverageCoef.Rg = rgb.R;
                        _newAverageCoef.Gg = rgb.G;
                        _newAverageCoef.Bg = rgb.B;
                        break;
                    case 2:
                        _newAverageCoef.Rb = rgb.R;
                        _newAverageCoef.Gb = rgb.G;
                        _newAverageCoef.Bb = rgb.B;
                        break;
                    default:
                        break;
                }
            }
            // Must run after the three fields above are set, since it reads them instead of taking
            // parameters.
            AjustEveryPixelCoef(out OutputZoneCoefs);

           
        }

        /// <summary>
        ///根据校正表更新HSI值(list中的参数应已经将亮度曲线,高亮调节都考虑在内)
        /// </summary>
        /// <param name="ZoneCoefsList"></param>
        /// <param name="Hsi"></param>
        public void UpdateHSI(List<ZoneCoefs> ZoneCoefsList, out HSI[] Hsi)
        {
            // Pools every pixel of every zone into one list, so zones are weighted by pixel count.
            // A one-pixel zone and a three-pixel zone contribute 1/4 and 3/4 of the average.
            List<PixelCoefs> totalPixelCoefs = new List<PixelCoefs>();

            for (int i = 0; i < ZoneCoefsList.Count; i++)
            {
                for (int j = 0; j < ZoneCoefsList[i].CoefsList.Count; j++)
                {
                    totalPixelCoefs.Add(ZoneCoefsList[i].CoefsList[j]);
                }
            }

            PixelCoefs averagePixelCoefs = GetAverageCoef(totalPixelCoefs);


            // With no pixels the average is all zero, and each HSI comes out as (0, 0, 0) through
            // the grey branch of RGBtoHSI.
            PixelCoefToHSI(averagePixelCoefs, out Hsi);
        }

        /// <summary>
        ///把校正表转为HSI (list中的参数应已经将亮度曲线,高亮调节都考虑在内)
        /// </summary>
        /// <param name="coefs"></param>
        /// <param name="hsi"></param>
        private void PixelCoefToHSI(PixelCoefs coefs, out HSI[] hsi)
        {
            // Column k of the coefficient set becomes hsi[k]: Rr, Gr, Br for red, then the g and b
            // columns. Assigning through the RGB setters caps any coefficient above 2456 before
            // conversion.
            hsi = new HSI[3];
            RGB rgb = new RGB();

            //红色
            rgb.R = coefs.Rr;
            rgb.G = coefs.Gr;
            rgb.B = coefs.Br;
            hsi[0] = RGBtoHSI(rgb);

            //绿色
            rgb.R = coefs.Rg;
            rgb.G = coefs.Gg;
            rgb.B = coefs.Bg;
            hsi[1] = RGBtoHSI(rgb);

            //蓝色
            rgb.R = coefs.Rb;
            rgb.G = coefs.Gb;
            rgb.B = coefs.Bb;
            hsi[2] = RGBtoHSI(rgb);

        }

        /// <summary>
        /// 矩阵到HSI的原色分量值 供单板、模组调色使用
        /// </summary>
        /// <param name="matrix"></param>
        /// <param name="hsi"></param>
        public void ColorMatrixToHSI(ColorMatrix matrix, out HSI[] hsi)
        {
            // Same column-to-HSI mapping as PixelCoefToHSI, applied to a ColorMatrix.
            hsi = new HSI[3];
            RGB rgb = new RGB();

            //红色
            rgb.R = matrix.Rr;
            rgb.G = matrix.Gr;
            rgb.B = matrix.Br;
            hsi[0] = RGBtoHSI(rgb);

            //绿色
            rgb.R = matrix.Rg;
            rgb.G = matrix.Gg;
            rgb.B = matrix.Bg;
            hsi[1] = RGBtoHSI(rgb);

            //蓝色
            rgb.R = matrix.Rb;
            rgb.G = matrix.Gb;
            rgb.B = matrix.Bb;
            hsi[2] = RGBtoHSI(rgb);
        }

        /// <summary>
        ///按照平均系数的调整矩阵调整每个点的矩阵系数 (list中的参数应已经将亮度曲线,高亮调节都考虑在内)
        /// </summary>
        /// <param name="CorrectedCoefsList"></param>
        private void AjustEveryPixelCoef(out List<PixelCoefs> CorrectedCoefsList)
        {
            // Maps each stored pixel matrix P to P × AdjustMatrix. A pixel equal to the old
            // average therefore lands on the new average, and the other pixels move by the same
            // linear change.
            CorrectedCoefsList = new List<PixelCoefs>();
            MatrixLibrary.Matrix AdjustMatrix = new MatrixLibrary.Matrix(3, 3);
            MatrixLibrary.Matrix OldMatrix = PixelCoefToMatrix(_originalAverageCoef);
            MatrixLibrary.Matrix NewMatrix = PixelCoefToMatrix(_newAverageCoef);
            
            try
            { //取得平均值与色温的调整矩阵
                // If OldMatrix is singular, AdjustMatrix stays null and the Multiply below throws.
                // The catch then logs it and returns a null list.
                GetAdjustMatrix(OldMatrix, NewMatrix, out AdjustMatrix);

                for (int i = 0; i < _originalCoefsList.Count; i++)
                {
                    //逐点校正表矩阵
                    MatrixLibrary.Matrix PixelMatrix = PixelCoefToMatrix(_originalCoefsList[i]);
                    //逐点校正后结果矩阵
                    MatrixLibrary.Matrix CorrectPixelCoefMatrix = PixelMatrix;
                    #region 多矩阵运算



                    // Coefficients come from unsigned values, so a column summing to zero is an
                    // all-zero column, which makes OldMatrix singular. The test depends only on
                    // OldMatrix, so every pixel takes the same branch.
                    if (OldMatrix[0, 0] + OldMatrix[1, 0] + OldMatrix[2, 0] == 0 ||
                         OldMatrix[0, 1] + OldMatrix[1, 1] + OldMatrix[2, 1] == 0 ||
                         OldMatrix[0, 2] + OldMatrix[1, 2] + OldMatrix[2, 2] == 0)
                    {
                        // 比较调节前矩阵和矩阵各列是否有要全为0， 代表不改变原逐点矩阵中列中的值   

                        if (OldMatrix[0, 0] + OldMatrix[1, 0] + OldMatrix[2, 0] == 0)
                        {
                            // Zero columns take the new average's column outright, and the other
                            // columns keep the pixel's own values. This branch never reads
                            // AdjustMatrix, so it still produces output when GetAdjustMatrix
                            // failed.
                            CorrectPixelCoefMatrix[0, 0] = NewMatrix[0, 0];
                            CorrectPixelCoefMatrix[1, 0] = NewMatrix[1, 0];
                            CorrectPixelCoefMatrix[2, 0] = NewMatrix[2, 0];
                        }
                        if (OldMatrix[0, 1] + OldMatrix[1, 1] + OldMatrix[2, 1] == 0)
                        {
                            CorrectPixelCoefMatrix[0, 1] = NewMatrix[0, 1];
                            CorrectPixelCoefMatrix[1, 1] = NewMatrix[1, 1];
                            CorrectPixelCoefMatrix[2, 1] = NewMatrix[2, 1];
                        }
                        if (OldMatrix[0, 2] + OldMatrix[1, 2] + OldMatrix[2, 2] == 0)
                        {
                            CorrectPixelCoefMatrix[0, 2] = NewMatrix[0, 2];
                            CorrectPixelCoefMatrix[1, 2] = NewMatrix[1, 2];
                            CorrectPixelCoefMatrix[2, 2] = NewMatrix[2, 2];
                        }
                    }
                    else
                    {
                        //计算逐点校正后的结果矩阵
                        CorrectPixelCoefMatrix = MatrixLibrary.Matrix.Multiply(PixelMatrix, AdjustMatrix);
                    }

                    #endregion

                    // Each entry is clamped to [0, 2456] by DoubleToUInt16 and written back with
                    // the row as the first letter and the column as the second, mirroring
                    // PixelCoefToMatrix.
                    PixelCoefs CorrectPixelCoefs = new PixelCoefs();

                    //把结果矩阵转换写入系数结构

                    CorrectPixelCoefs.Rr = DoubleToUInt16(CorrectPixelCoefMatrix[0, 0], 0, (ushort)(IntensityLimit.MAX * 1.2));
                    CorrectPixelCoefs.Rg = DoubleToUInt16(CorrectPixelCoefMatrix[0, 1], 0, (ushort)(IntensityLimit.MAX * 1.2));
                    CorrectPixelCoefs.Rb = DoubleToUInt16(CorrectPixelCoefMatrix[0, 2], 0, (ushort)(IntensityLimit.MAX * 1.2));

                    CorrectPixelCoefs.Gr = DoubleToUInt16(CorrectPixelCoefMatrix[1, 0], 0, (ushort)(IntensityLimit.MAX * 1.2));
                    CorrectPixelCoefs.Gg = DoubleToUInt16(CorrectPixelCoefMatrix[1, 1], 0, (ushort)(IntensityLimit.MAX * 1.2));
                    CorrectPixelCoefs.Gb = DoubleToUInt16(CorrectPixelCoefMatrix[1, 2], 0, (ushort)(IntensityLimit.MAX * 1.2));

                    CorrectPixelCoefs.Br = DoubleToUInt16(CorrectPixelCoefMatrix[2, 0], 0, (ushort)(IntensityLimit.MAX * 1.2));
                    CorrectPixelCoefs.Bg = DoubleToUInt16(CorrectPixelCoefMatrix[2, 1], 0, (ushort)(IntensityLimit.MAX * 1.2));
                    CorrectPixelCoefs.Bb = DoubleToUInt16(CorrectPixelCoefMatrix[2, 2], 0, (ushort)(IntensityLimit.MAX * 1.2));

                    CorrectedCoefsList.Add(CorrectPixelCoefs);
                }
            }
            catch (Exception ex)
            {
                // On any exception the pixels converted so far are discarded, and the caller
                // receives null.
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ":ZKL:ColorManager--AjustEveryPixelCoef---ERROR!" + ex.ToString());
                CorrectedCoefsList = null;
            }
           
        }

        //将Coles结构转换为矩阵

        /// <summary>
        /// RGB矩阵系数转换为矩阵
        /// </summary>
        /// <param name="PixCofs">矩阵系数值</param>
        /// <returns>矩阵</returns>
        private MatrixLibrary.Matrix PixelCoefToMatrix(PixelCoefs PixCofs)
        {
            // The row index is the first letter and the column the second. So the r, g and b
            // columns hold the coefficients that PixelCoefToHSI groups into the red, green and
            // blue HSI values.
            MatrixLibrary.Matrix Matrix = new MatrixLibrary.Matrix(3, 3);
            Matrix[0, 0] = PixCofs.Rr;
            Matrix[0, 1] = PixCofs.Rg;
            Matrix[0, 2] = PixCofs.Rb;

            Matrix[1, 0] = PixCofs.Gr;
            Matrix[1, 1] = PixCofs.Gg;
            Matrix[1, 2] = PixCofs.Gb;

            Matrix[2, 0] = PixCofs.Br;
            Matrix[2, 1] = PixCofs.Bg;
            Matrix[2, 2] = PixCofs.Bb;
            return Matrix;
        }

        /// <summary>
        /// 把Double类型的数据转换为UInt16
        /// </summary>
        /// <param name="ConvertValue">待转换的数据</param>
        /// <param name="MinValue">最小值</param>
        /// <param name="MaxValue">最大值</param>
        /// <returns>转换后的值</returns>
        private ushort DoubleToUInt16(double ConvertValue, ushort MinValue, ushort MaxValue)
        {
            ushort outValue = 0;
            // Out-of-range values are clamped before conversion, so Convert.ToUInt16 only sees
            // values within the bounds. With bounds 0 and 2456, 3000.7 gives 2456, −4 gives 0, and
            // 100.5 rounds to even, giving 100.
            if (ConvertValue > MaxValue)
            {
                outValue = MaxValue;
            }
            else if (ConvertValue < MinValue)
            {
                outValue = MinValue;
            }
            else
            {
                outValue = System.Convert.ToUInt16(ConvertValue);
            }
            return outValue;
        }

        /// <summary>
        /// 计算平均矩阵系数与标准矩阵用于排色温的的调整矩阵系数
        /// </summary>
        /// <param name="OldMatrix">平均色温值</param>
        /// <param name="NewMatrix">亮度匹配的标准色温值</param>
        /// <param name="AdjustMatrix">计算结果--用于不同亮度色温的调整矩阵系数</param>
        /// <returns>是否计算成功</returns>
        private bool GetAdjustMatrix(MatrixLibrary.Matrix OldMatrix, MatrixLibrary.Matrix NewMatrix, out MatrixLibrary.Matrix AdjustMatrix)
        {
            // Stays null when Inverse or Multiply throws. The exception is then written to Debug
            // output and false is returned.
            AdjustMatrix = null;
            try
            {
                //取得默认值矩阵的求逆矩阵

                MatrixLibrary.Matrix InverseMatrix = MatrixLibrary.Matrix.Inverse(OldMatrix);
                // Old × (Old⁻¹ × New) = New, so multiplying a pixel matrix on the left by this
                // result moves the old average exactly onto the new one.
                AdjustMatrix = MatrixLibrary.Matrix.Multiply(InverseMatrix, NewMatrix);

                return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(AppDomain.CurrentDomain.FriendlyName.ToString() + ":ZKL:ColorManager--GetAdjustMatrix----ERROR!" + ex.ToString());
                return false;
            }
            
        }

        #endregion

        #region 提供给单板、模组读取的平均系数


        /// <summary>
        /// 从输入的逐点校正表中之选择的逐点系数上计算平均值 供单板、模组调色使用
        /// </summary>
        /// <param name="selectCoefs">逐点校正表</param>
        /// <returns>平均系数值</returns>
        public PixelCoefs GetAverageCoef(List<PixelCoefs> selectCoefs)
        {
            // An empty list returns this all-zero set, which also avoids dividing by a zero count.
            PixelCoefs pixelCoef = new PixelCoefs();

            if (selectCoefs.Count == 0)
            {
                return pixelCoef;
            }

            // uint sums hold up to 65537 pixels even if every coefficient is 65535, since 65537 ×
            // 65535 = 2^32 − 1.
            uint sum_rr = 0, sum_gr = 0, sum_br = 0, sum_rg = 0, sum_gg = 0, sum_bg = 0, sum_rb = 0, sum_gb = 0, sum_bb = 0;


            for (int k = 0; k < selectCoefs.Count; k++)
            {
                sum_rr += selectCoefs[k].Rr;
                sum_rg += selectCoefs[k].Rg;
                sum_rb += selectCoefs[k].Rb;

                sum_gr += selectCoefs[k].Gr;
                sum_gg += selectCoefs[k].Gg;
                sum_gb += selectCoefs[k].Gb;

                sum_br += selectCoefs[k].Br;
                sum_bg += selectCoefs[k].Bg;
                sum_bb += selectCoefs[k].Bb;
            }

            // uint divided by int is evaluated as long and truncates. Rr values 100, 101 and 103
            // sum to 304 and average to 101.
            pixelCoef.Rr = System.Convert.ToUInt16(sum_rr / selectCoefs.Count);
            pixelCoef.Rg = System.Convert.ToUInt16(sum_rg / selectCoefs.Count);
            pixelCoef.Rb = System.Convert.ToUInt16(sum_rb / selectCoefs.Count);

            pixelCoef.Gr = System.Convert.ToUInt16(sum_gr / selectCoefs.Count);
            pixelCoef.Gg = System.Convert.ToUInt16(sum_gg / selectCoefs.Count);
            pixelCoef.Gb = System.Convert.ToUInt16(sum_gb / selectCoefs.Count);

            pixelCoef.Br = System.Convert.ToUInt16(sum_br / selectCoefs.Count);
            pixelCoef.Bg = System.Convert.ToUInt16(sum_bg / selectCoefs.Count);
            pixelCoef.Bb = System.Convert.ToUInt16(sum_bb / selectCoefs.Count);

            return pixelCoef;
        }


        #endregion

        #region 内部变量
        /// <summary>
        /// _originalCoefsList and the two averages below are written by UpdatePixelCoefs and read
        /// by AjustEveryPixelCoef.
        /// </summary>
        private List<PixelCoefs> _originalCoefsList = new List<PixelCoefs>();
        private List<PixelCoefs> _correctedCoefsList = new List<PixelCoefs>();

        private PixelCoefs _originalAverageCoef = new PixelCoefs();
        private PixelCoefs _newAverageCoef = new PixelCoefs();
   
        #endregion
    }

    public class IntensityLimit
    {
        /// <summary>
        /// Full-scale coefficient value, used to normalise RGB for HSI and, times 1.2, as the cap
        /// for every coefficient. It is a mutable static field, so assigning it changes all later
        /// conversions and clamps.
        /// </summary>
        public static ushort MAX = 2047;
    }
}
