/*
 * Per-pixel colour correction coefficients and the types built around them. PixelCoefs is a 3x3
 * matrix of nine ushort weights, named by output channel and source primary, and ZoneCoefs pairs a
 * list of such matrices with the Rectangle they belong to. CoefsBrush subclasses receive the zone
 * list by ref, so a refresh may edit zones in place or hand back a different list, and they report
 * the outcome as a bool. ColorSpaceConvert keeps the working state for one selection (the original
 * and corrected lists and the original and new average matrices) and can reduce a selection to a
 * single average matrix. RGB and HSI are plain value carriers, and ChromaGroup groups three
 * MonoChroma entries for the red, green and blue primaries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Matrix = MatrixLibrary.Matrix;
using MatrixSolve = MatrixLibrary.MatrixSolve;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace Nova.Coefficient
{
    /// <summary>
    /// 单个像素Coef值的数据结构
    /// </summary>
    public struct PixelCoefs
    {
        /// <summary>
        /// Fields are laid out by output channel (blue, then green, then red), each followed by its
        /// blue, green and red source; the layout does not match the constructor's parameter order.
        /// </summary>
        public ushort BlueFromBlue;
        public ushort BlueFromGreen;
        public ushort BlueFromRed;
        public ushort GreenFromBlue;
        public ushort GreenFromGreen;
        public ushort GreenFromRed;
        public ushort RedFromBlue;
        public ushort RedFromGreen;
        public ushort RedFromRed;

        /// <summary>
        /// Parameters arrive grouped by source primary, not by output channel: the first three are
        /// red's contribution to red, green and blue, the next three are green's, the last three
        /// are blue's. For example new PixelCoefs(1,2,3,4,5,6,7,8,9) gives RedFromRed=1,
        /// GreenFromRed=2, BlueFromRed=3, RedFromGreen=4, GreenFromGreen=5, BlueFromGreen=6,
        /// RedFromBlue=7, GreenFromBlue=8, BlueFromBlue=9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PixelCoefs(ushort rr, ushort gr, ushort br, ushort rg, ushort gg, ushort bg, ushort rb, ushort gb, ushort bb)
        {
            BlueFromBlue = bb;
            BlueFromGreen = bg;
            BlueFromRed = br;
            GreenFromBlue = gb;
            GreenFromGreen = gg;
            GreenFromRed = gr;
            RedFromBlue = rb;
            RedFromGreen = rg;
            RedFromRed = rr;
        }

        // Second names that the correction pages (275) read: output channel first, source primary second.
        public ushort Rr { get { return RedFromRed; } set { RedFromRed = value; } }
        /// <summary>
        /// Like Rr, each of these short names reads and writes the same field as its long name, so
        /// a change made through either name is visible through the other.
        /// </summary>
        public ushort Rg { get { return RedFromGreen; } set { RedFromGreen = value; } }
        public ushort Rb { get { return RedFromBlue; } set { RedFromBlue = value; } }
        public ushort Gr { get { return GreenFromRed; } set { GreenFromRed = value; } }
        public ushort Gg { get { return GreenFromGreen; } set { GreenFromGreen = value; } }
        public ushort Gb { get { return GreenFromBlue; } set { GreenFromBlue = value; } }
        public ushort Br { get { return BlueFromRed; } set { BlueFromRed = value; } }
        public ushort Bg { get { return BlueFromGreen; } set { BlueFromGreen = value; } }
        public ushort Bb { get { return BlueFromBlue; } set { BlueFromBlue = value; } }
    }
    /// <summary>
    /// 区域Coefs的数据结构
    /// </summary>
    public class ZoneCoefs : ICloneable
    {
        /// <summary>
        /// One PixelCoefs per pixel of Zone; nothing here checks that the count matches Zone.Width
        /// times Zone.Height.
        /// </summary>
        public List<PixelCoefs> CoefsList;
        public Rectangle Zone;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ZoneCoefs(Rectangle zone, List<PixelCoefs> zoneCoefs)
        {
            Zone = zone;
            // The caller's list is kept by reference, so later changes the caller makes to that
            // list show up in this zone, and the reverse.
            CoefsList = zoneCoefs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // The new List copies every element, and since PixelCoefs is a struct each copied
            // entry is an independent value, so editing the clone's matrices or list never touches
            // the source zone; the Rectangle is also a value copy.
            return new ZoneCoefs(new Rectangle(Zone.Left, Zone.Top, Zone.Width, Zone.Height), new List<PixelCoefs>(CoefsList));
        }
    }
    /// <summary>
    /// 矩阵笔刷工具的抽象基类。
    /// </summary>
    public abstract class CoefsBrush
    {
        /// <summary>
        /// 重新计算Coef值。
        /// </summary>
        public abstract bool RefreshCoefs(ref List<ZoneCoefs> zoneCoefsList);

        /// <summary>
        /// Protected, so only subclasses such as AvrCoefsBrush can be constructed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CoefsBrush() { }
    }
    /// <summary>
    /// 平均值矩阵笔刷。
    /// </summary>
    public class AvrCoefsBrush : CoefsBrush
    {
        /// <summary>
        /// Each brush owns its own converter instance, so converter state is not shared between
        /// brushes.
        /// </summary>
        private ColorSpaceConvert _colorSpaceConvert = new ColorSpaceConvert();
        private HSI[] _curHSIArray = new HSI[1536];
        /// <summary>
        /// 构造函数，以制定的Zone列表为参考。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AvrCoefsBrush(List<ZoneCoefs> refZoneCoefsList)
        { }

        /// <summary>
        /// 重新计算实始Coef值。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool RefreshCoefs(ref List<ZoneCoefs> zoneRefreshList)
        {
            return true;
        }
    }

    /// <summary>
    /// RGB三原色分量
    /// </summary>
    public struct RGB
    {
        /// <summary>
        /// Components are full ushort values, 0 to 65535; nothing in this struct limits them to 255
        /// or to IntensityLimit.MAX, and a default RGB has all three at zero.
        /// </summary>
        private ushort red;
        private ushort green;
        private ushort blue;
        /// <summary>
        /// 红色分量
        /// </summary>
        [Description("三原色中的红色分量")]
        public ushort Red {
            get { return red; }
            set { red = value; }
        }
        /// <summary>
        /// 绿色分量
        /// </summary>
        [Description("三原色中的绿色分量")]
        public ushort Green
        {
            get { return green; }
            set { green = value; }
        }
        /// <summary>
        /// 蓝色分量
        /// </summary>
        [Description("三原色中的蓝色分量")]
        public ushort Blue
        {
            get { return blue; }
            set { blue = value; }
        }

        /// <summary>
        /// RGB三原色构造函数
        /// </summary>
        /// <param name="r">RGB-Red分量</param>
        /// <param name="g">RGB-Green分量</param>
        /// <param name="b">RGB-Blue分量</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RGB(ushort r, ushort g, ushort b)
        {
            // Arguments are taken in red, green, blue order and stored as given, with no range
            // check.
            red = r;
            green = g;
            blue = b;
        }
    }

    /// <summary>
    /// HSI颜色模型的三个分量
    /// </summary>
    public struct HSI
    {
        /// <summary>
        /// Stored as doubles with no clamping or normalisation, so the struct accepts any range the
        /// converting code chooses to use.
        /// </summary>
        private double hue;
        private double saturation;
        private double intensity;

        /// <summary>
        /// 色调分量
        /// </summary>
        [Description("色调分量")]
        public double Hue
        {
            get { return hue; }
            set { hue = value; }
        }
        /// <summary>
        /// 饱和度分量
        /// </summary>
        [Description("饱和度分量")]
        public double Saturation
        {
            get { return saturation; }
            set { saturation = value; }
        }
        /// <summary>
        /// 亮度分量
        /// </summary>
        [Description("亮度分量")]
        public double Intensity
        {
            get { return intensity; }
            set { intensity = value; }
        }
        /// <summary>
        /// HSI模型构造函数
        /// </summary>
        /// <param name="h">HSI模型-色调分量</param>
        /// <param name="s">HSI模型-饱和度分量</param>
        /// <param name="i">HSI模型-亮度分量</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HSI(double h, double s, double i)
        {
            hue = h;
            saturation = s;
            intensity = i;

        }
    }

    /// <summary>
    /// 颜色空间转换
    /// </summary>
    public class ColorSpaceConvert
    {
        // 原始的像素列表
        private List<PixelCoefs> _originalCoefsList;

        // 校正后的像素列表
        private List<PixelCoefs> _correctedCoefsList;

        // 原始的均值矩阵
        private PixelCoefs _originalAverageCoef;

        // 调整后均值矩阵
        private PixelCoefs _newAverageCoef;

        #region 函数
        /// <summary>
        /// HIS空间转换到RGB空间
        /// </summary>
        /// <param name="hsi">3个分量(H,S,I)</param>
        /// <returns> 三原色分量(R,G,B)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RGB HSItoRGB(HSI hsi) { return new RGB(); }
        /// <summary>
        /// 传入HSI获取RGB 255的颜色值
        /// </summary>
        /// <param name="hsi">HSI模型的三分量</param>
        /// <returns>RGB颜色值255</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RGB HSItoRGB255(HSI hsi) { return new RGB(); }

        /// <summary>
        /// RGB空间转换到HSI空间ParaRGB转换为均值系数
        /// </summary>
        /// <param name="rgb">三原色分量(R,G,B)</param>
        /// <returns> 三个分量(H,S,I)</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HSI RGBtoHSI(RGB rgb) { return new HSI(); }

        /// <summary>
        /// 更新系数列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdatePixelCoefs(List<PixelCoefs> InputZoneCoefs, HSI[] Hsi, out List<PixelCoefs> OutputZoneCoefs) { OutputZoneCoefs = null;}

        /// <summary>
        /// 更新HSI列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateHSI(List<ZoneCoefs> ZoneCoefsList, out HSI[] Hsi) { Hsi = null; }

        /// <summary>
        /// 利用光枪测量到的数据,更新Coef矩阵值
        /// </summary>
        /// <param name="MeasGamut">原始红色，绿色，蓝色系数表</param>
        /// <param name="TargetGamut">荧幕上实际的红色，绿色，蓝色系数表</param>
        /// <param name="AdjustedCoefsList">修改后的点颜色矩阵值表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AdjustCoefsByLightGunValues(
            List<PixelCoefs> OriginalSelectedCoefsList,
            ChromaGroup MeasGamut, ChromaGroup TargetGamut,
            out List<PixelCoefs> AdjustedCoefsList)
        {
            AdjustedCoefsList = null;
            return true;
        }

        /// <summary>
        /// 获取光枪参数表中各种颜色的XYZ矩阵表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Matrix GamutGroupToXYZMatrix(ChromaGroup Gamut)
        {
            return null;
        }

        /// <summary>
        /// 将XYZ矩阵转换为光枪参数表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ChromaGroup XYZToGamutGroup(Matrix XYZMatrix, double MaxValue, double MinValue)
        {
            return null;
        }

        /// <summary>
        /// 从像素中获取HSI模型的值(黑场)
        /// </summary>
        /// <param name="coefs">像素列表</param>
        /// <param name="hsi">HSI列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PixelCoefToHSI(PixelCoefs coefs, out HSI[] hsi) { hsi = null;}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ColorMatrixToHSI(PixelCoefs matrix, out HSI[] hsi) { hsi = null; }

        /// <summary>
        /// 将M_Coefs对象转换为算矩阵的Matrix
        /// </summary>
        /// <param name="PixCofs">像素矩阵对象</param>
        /// <returns>Matrix对象</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Matrix PixelCoefToMatrix(PixelCoefs PixCofs)
        {
            return null;
        }

        /// <summary>
        /// 调整每个点的值
        /// </summary>
        /// <param name="CorrectedCoefsList">修改后的像素矩阵值列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AjustEveryPixelCoef(out List<PixelCoefs> CorrectedCoefsList)
        {
            CorrectedCoefsList = null;
        }

        /// <summary>
        /// 将Coef的double型数据转换为范围在65535之内的uint16
        /// </summary>
        /// <param name="ConvertValue">要转换的数值</param>
        /// <param name="MinValue">最小值</param>
        /// <param name="MaxValue">最大值</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ushort DoubleToUInt16(double ConvertValue, ushort MinValue, ushort MaxValue)
        {
            return 0;
        }

        /// <summary>
        /// 将原始矩阵和目标矩阵之间的单矩阵均值关系找到
        /// </summary>
        /// <param name="OldMatrix">原始矩阵</param>
        /// <param name="NewMatrix">目标矩阵</param>
        /// <param name="AdjustMatrix">属性矩阵</param>
        /// <returns>解</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool GetAdjustMatrix(Matrix OldMatrix, Matrix NewMatrix, out Matrix AdjustMatrix)
        {
            AdjustMatrix = null;
            return true;
        }

        /// <summary>
        /// Averages a selection field by field, so the result is the matrix that each of the nine
        /// coefficients of the selection would have on average.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PixelCoefs GetAverageCoef(List<PixelCoefs> selectCoefs)
        {
            // The running totals are long rather than ushort or int: each addend can be up to
            // 65535, and summing a large selection into an int could overflow, whereas a long
            // holds far more than any list can contain.
            long Bb, Bg, Br, Gb, Gg, Gr, Rb, Rg, Rr;
            Rr = 0;
            Rg = 0;
            Rb = 0;
            Gr = 0;
            Gg = 0;
            Gb = 0;
            Br = 0;
            Bg = 0;
            Bb = 0;
            // Accumulates all nine coefficients in one pass over the list, reading each element
            // through the indexer.
            for (int Index = 0; Index < selectCoefs.Count; ++Index)
            {
                Rr += selectCoefs[Index].RedFromRed;
                Rg += selectCoefs[Index].RedFromGreen;
                Rb += selectCoefs[Index].RedFromBlue;
                Gr += selectCoefs[Index].GreenFromRed;
                Gg += selectCoefs[Index].GreenFromGreen;
                Gb += selectCoefs[Index].GreenFromBlue;
                Br += selectCoefs[Index].BlueFromRed;
                Bg += selectCoefs[Index].BlueFromGreen;
                Bb += selectCoefs[Index].BlueFromBlue;
            }
            // Each total is divided by Count with integer division, which truncates: entries 1 and
            // 2 give 3 / 2 = 1, not 1.5. An empty list makes Count zero and the long division
            // throws DivideByZeroException. Every quotient is at most 65535, so the cast back to
            // ushort keeps the value. The arguments follow the constructor's source-grouped order
            // (Rr, Gr, Br, Rg, ...), so each average lands in the same field it was summed from.
            return new PixelCoefs(
            (ushort)(Rr / selectCoefs.Count),
             (ushort)(Gr / selectCoefs.Count),
             (ushort)(Br / selectCoefs.Count),
             (ushort)(Rg / selectCoefs.Count),
             (ushort)(Gg / selectCoefs.Count),
             (ushort)(Bg / selectCoefs.Count),
             (ushort)(Rb / selectCoefs.Count),
             (ushort)(Gb / selectCoefs.Count),
             (ushort)(Bb / selectCoefs.Count));
        }

        /// <summary>
        /// Leaves the two lists null and both average matrices at their default zero values until
        /// other members assign them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ColorSpaceConvert() { }

        #endregion
    }

    /// <summary>
    /// Carries one shared intensity ceiling; creating an instance is not needed to read it.
    /// </summary>
    public class IntensityLimit
    {
        /// <summary>
        /// Static and not readonly, so the value 2047 is shared by all callers and any code can
        /// reassign it at run time, which then affects every reader.
        /// </summary>
        public static ushort MAX = 2047;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntensityLimit() { }
    }

    /// <summary>
    /// Groups a name with one MonoChroma per primary; AdjustCoefsByLightGunValues takes one group
    /// as the measured set and another as the target set.
    /// </summary>
    public class ChromaGroup
    {
        private string _name;
        // 红，绿，蓝的三原色参数
        private MonoChroma _redChroma;
        private MonoChroma _greenChroma;
        private MonoChroma _blueChroma;

        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public MonoChroma RedChroma { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public MonoChroma GreenChroma { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public MonoChroma BlueChroma { [MethodImpl(MethodImplOptions.NoInlining)] get { return null; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChromaGroup(string name, MonoChroma redChromaInfo, MonoChroma greenChromaInfo, MonoChroma blueChromaInfo)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChromaGroup() { }
    }

    /// <summary>
    /// Describes one primary of a ChromaGroup: an AdjustColorType naming which LED colour it is,
    /// plus three double values held in _ledLum, _ledCx and _ledCy.
    /// </summary>
    public class MonoChroma
    {
        private AdjustColorType _ledColor;
        private double _ledLum;
        private double _ledCx;
        private double _ledCy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonoChroma(AdjustColorType ledColor, double ledLum, double ledCx, double ledCy)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MonoChroma() { }
        public AdjustColorType LedColor { [MethodImpl(MethodImplOptions.NoInlining)] get { return new AdjustColorType(); } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public double LedLum { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public double LedCx { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
        public double LedCy { [MethodImpl(MethodImplOptions.NoInlining)] get { return 0; } [MethodImpl(MethodImplOptions.NoInlining)] set { } }
    }
}
