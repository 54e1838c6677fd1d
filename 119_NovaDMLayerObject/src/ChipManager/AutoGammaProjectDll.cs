/*
 * Declares P/Invoke entry points into three native gamma libraries. Each entry point fills a
 * caller-supplied int buffer with a gamma lookup table. Every method takes an int pointer, so
 * callers need an unsafe context and a buffer that stays fixed in memory for the whole call. The
 * managed side checks no sizes or ranges: the native code decides how many ints it writes and what
 * each returned int means. Two methods share the name GammaV2_Variable_BitWidth_Exponent but bind
 * to different DLLs, and only their parameter lists tell them apart.
 */
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Cache;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// Holds only static extern declarations, so it keeps no state and callers set the order of
    /// calls. The runtime loads each native library when one of its entry points is first called,
    /// and a DLL that cannot be found raises DllNotFoundException at that call.
    /// </summary>
    public class AutoGammaProjectDll
    {
        /// <summary>
        /// The bool parameter low_effect is marshaled by default as a 4-byte Win32 BOOL. The three
        /// enum parameters are passed as their underlying integer type. The native declaration must
        /// use matching widths.
        /// </summary>
        [DllImport("Auto_Gamma_Project_DLL.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetGammaCurve_Lowgray_fix", CharSet = CharSet.Ansi)]
        public unsafe static extern int GetGammaCurve_Lowgray_fix(int* GammaLUT, double gamma, DVIInputMode inputmode, Cellscale cellscale, int grayscale, double lumratio, double lowgray_set, StrengthenModeSwitch strength, bool low_effect);

        /// <summary>
        /// Takes all its settings as one DataConfig argument instead of separate scalars; the
        /// DataConfig declaration decides how that argument is laid out for the native side.
        /// </summary>
        [DllImport("GammaOpt0201.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GammaTable", CharSet = CharSet.Ansi)]
        public unsafe static extern int GammaTable(int* GammaLUT, DataConfig dataConfig);

        /// <summary>
        /// 提供16位/18位/20位Gamma表的生成函数。其中16位Gamma跨越率为1/256倍，18位Gamma跨越率为1/1024倍，20位Gamma跨越率为1/4096倍。
        /// EasyFrame平台使用16位GAMMA。
        /// </summary>
        /// <param name="GammaOutput">Gamma输出表</param>
        /// <param name="bIs18Bit">是否转换为16位</param>
        /// <param name="nGroupNumber">Gamma表组数</param>
        /// <param name="nWidthTotal">Gamma数组长度</param>
        /// <param name="nIputBitWidth">提供几位的GAMMA，支持值为8/9/10 = 256灰度/512灰度/1024灰度</param>
        /// <param name="dbExponent">0.5 = W型   1.0 = 线性     2.0 = M型</param>
        /// <returns>附送1024灰度Gamma表</returns>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GammaV2_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi)]
        public unsafe static extern int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// 提供16位/18位/20位Gamma表的生成函数。其中16位Gamma跨越率为1/256倍，18位Gamma跨越率为1/1024倍，20位Gamma跨越率为1/4096倍。
        /// EasyFrame平台使用16位GAMMA（该种方式使最高精度为一阶常数差分，相对Gamma第二版精度更高）。
        /// </summary>
        /// <param name="GammaOutput">Gamma输出表</param>
        /// <param name="bIs18Bit">是否转换为16位</param>
        /// <param name="nGroupNumber">Gamma表组数</param>
        /// <param name="nWidthTotal">Gamma数组长度</param>
        /// <param name="nIputBitWidth">提供几位的GAMMA，支持值为8/9/10 = 256灰度/512灰度/1024灰度</param>
        /// <param name="dbExponent">0.5 = W型   1.0 = 线性     2.0 = M型</param>
        /// <returns>附送1024灰度Gamma表</returns>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GammaV3_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi)]
        public unsafe static extern int GammaV3_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, int nWidthTotal, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// Overload of the IcnGamma.dll method of the same name, bound to a separate DLL. In place
        /// of nWidthTotal it takes the doubles nMaxRatio and nMinStep. It has seven parameters
        /// against six, so overload resolution never confuses the two.
        /// </summary>
        [DllImport("GammaV2_Variable_BitWidth_Exponent.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "GammaV2_Variable_BitWidth_Exponent", CharSet = CharSet.Ansi)]
        public unsafe static extern int GammaV2_Variable_BitWidth_Exponent(int* GammaOutput, int nIputBitWidth, int nGroupNumber, double nMaxRatio, double nMinStep, bool bIs18Bit, double dbExponent);

        /// <summary>
        /// 对Gamma数组局部插补修改，消除平滑问题与低灰阶问题，进而实现改善屏幕效果的方法
        /// </summary>
        /// <param name="GammaOutput">Gamma输出表</param>
        /// <param name="bIs18Bit">是否转换为16位</param>
        /// <param name="nIputBitWidth">提供几位的Gamma，支持值为8/9/10 = 256灰度/512灰度/1024灰度</param>
        /// <param name="dbExponent">0.5 = W型   1.0 = 线性     2.0 = M型</param>
        /// <param name="nDataMax">nDataMax * nDataMax = Gamma输出最大值</param>
        /// <param name="nRefreshRate">场频减小或高于85Hz(比如120Hz或100hz)请修改为2，正常为1</param>
        /// <param name="nPwmOpt">进度问题，支持的数值为1到3，默认为3种。数值越高，硬件中显示效果越弱（尽量不要修改，使用3）</param>
        /// <param name="bReverse">是否反转（D20无用，B架构需要使用，此项实际应该被C架构废弃）</param>
        /// <param name="nMode">输出模式，值为0/1/2。可选值角标为0的数组，或者角标为1，或者角标为2（目前使用角标为2的模式，模式等于1的模式筛选效果更强）</param>
        [DllImport("IcnGamma.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "ExtendedGamma_Variable_BitWidth_Exponent_Mode", CharSet = CharSet.Ansi)]
        public unsafe static extern int ExtendedGamma_Variable_BitWidth_Exponent_Mode(int* GammaOutput, int nIputBitWidth, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit, double dbExponent, int nMode);
    }
}
