using System;
using System.Runtime.InteropServices;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class AxsChip6018Conf
    {
        /// <summary>
        /// AXS6018芯片更新配置库头文件标识
        /// </summary>
        public const string _AXS_CHIPCONF_H_ = "";

        /// <summary>
        /// Export API
        /// </summary>
        public const string AXS_API = "(rettype) __declspec(dllimport) rettype __cdecl";



        /// <summary>
        /// 用以获取DLL的版本号
        /// </summary>
        /// <returns>返回 { 十位.个位 }</returns>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs_GetDLLVersion", CallingConvention = CallingConvention.Cdecl)]
        public static extern byte axs_GetDLLVersion();

        /// <summary>
        /// 取得指定条件下的默认芯片配置
        /// </summary>
        /// <param name="fDCLK">工作时钟频率(单位Hz)</param>
        /// <param name="nScanCount">扫描数</param>
        /// <param name="pBitsCount">(返回)时钟数</param>
        /// <param name="pEnMultiI">(返回)是否开启多级电流[0:关闭 1:开启]</param>
        /// <param name="pSuperI">(返回)超亮系数[0~7，参加手册]</param>
        /// <param name="pExtFrames">(返回)额外帧数[1~7，参加手册]</param>
        /// <param name="pBitsWeight">(返回)各液晶的位权值指针[为空则忽略返回]</param>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs6018_GetDefConf", CallingConvention = CallingConvention.Cdecl)]
        private static extern void axs6018_GetDefConf(float fDCLK, int nScanCount,
            ref int pBitsCount, ref int pEnMultiI, ref int pSuperI, ref int pExtFrames, IntPtr pBitsWeight);
        /// <summary>
        /// 取得伽玛转换后的
        /// </summary>
        /// <param name="nBitsCount">时钟数</param>
        /// <param name="fGamma">(外部输入参数)伽玛值</param>
        /// <param name="nBrightness">亮度[0~255 : 0~100%]</param>
        /// <param name="nContrast">对比度[0~255 : 0~100%]</param>
        /// <param name="nChrom">色度[0~255 : 0~100%]</param>
        /// <param name="pGammaOutput">输出的量化伽马值</param>
        /// <returns></returns>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs6018_GetGamma", CallingConvention = CallingConvention.Cdecl)]
        private static extern void axs6018_GetGamma(
            int nBitsCount, float fGamma, int nBrightness, int nChrom, int nContrast, IntPtr pGammaOutput);
        /// <summary>
        /// 取得某种参数下的"换扫消隐时间[对于瑞沃伽玛显示模式来说 单位为0.5×dclk]"
        /// </summary>
        /// <param name="pParamAxs6018"></param>
        /// <returns></returns>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs6018_GetBlankTime", CallingConvention = CallingConvention.Cdecl)]
        public static extern float axs6018_GetBlankTime(ref structParamAxs6018 pParamAxs6018);
        /// <summary>
        /// 取得某种参数下的"扫描频率&有效率"
        /// </summary>
        /// <param name="pParamAxs6018">参数结构体指针</param>
        /// <param name="pFreshFreq">(返回)扫描频率指针</param>
        /// <param name="pEffi">(返回)有效小数的指针</param>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs6018_GetFreshFreq", CallingConvention = CallingConvention.Cdecl)]
        public static extern void axs6018_GetFreshFreq(ref structParamAxs6018 pParamAxs6018,
            ref int pFreshFreq, ref float pEffi);
        /// <summary>
        /// 取得某种参数下的"最大可续列数"
        /// </summary>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs6018_GetMaxWidth", CallingConvention = CallingConvention.Cdecl)]
        public static extern int axs6018_GetMaxWidth(ref structParamAxs6018 pParamAxs6018);
        /// <summary>
        /// 取得各个时钟的分配情况
        /// </summary>
        /// <param name="nScanCount">参数:扫描数</param>
        /// <param name="pBitsCount">参数指针:时钟数</param>
        /// <param name="pFrameCount">返回:系统子场数</param>
        /// <param name="pBitsNumOneFrame">返回:各分场的位数</param>
        /// <param name="pBitsFrame1"></param>
        /// <param name="pBitsFrame2"></param>
        [DllImport("AxsChipConf.dll", EntryPoint = "axs6018_GetBitsOrder", CallingConvention = CallingConvention.Cdecl)]
        private static extern void axs6018_GetBitsOrder(int nScanCount, int nBitsCount,
            ref int pFrameCount, ref int pBitsNumOneFrame, IntPtr pBitsFrame1, IntPtr pBitsFrame2);

        //获取结构体
        public unsafe static structParamAxs6018 GetstructParamAxs6018(ParamAxs6018 axs6018)
        {
            // A null parameter set yields an all-default struct, so the native side sees zero
            // counts and a null weight pointer.
            if (axs6018 == null)
                return new structParamAxs6018();

            IntPtr pBitsWeight;
            // The array is pinned only inside this block; the address stored in pBitsWeight is
            // kept after the block ends, so the struct carries a raw pointer into a managed array
            // that the collector may move.
            fixed (int* pInt = axs6018.BitsWeight)
            {
                pBitsWeight = new IntPtr(pInt);
            }
            structParamAxs6018 outAxs6018 = new structParamAxs6018()
            {
                fSrcFreq = axs6018.SrcFreq,
                nBitsCount = axs6018.BitsCount,
                nDarkerParam = axs6018.DarkerParam,
                nDclkDiv = axs6018.DclkDiv,
                nEnMultiI = axs6018.EnMultiI,
                nExtFrames = axs6018.ExtFrames,
                nLineBlank = axs6018.LineBlank,
                nScanCount = axs6018.ScanCount,
                nSysClkFreq = axs6018.SysClkFreq,
                nTdischarge = axs6018.Tdischarge,
                nTcharge = axs6018.Tcharge,
                pBitsWeight = pBitsWeight,
            };

            return outAxs6018;
        }

        /// <summary>
        /// Returns the sub-field layout for a scan count and gray depth; both frame arrays are
        /// sized 16 before their addresses are taken, so the native call has 16 ints of room in
        /// each.
        /// </summary>
        public unsafe static AXS6018BitsOrder GetBitsOrder(int scanCount, int bitsCount)
        {
            // * <returns>系统子场数</returns>
            AXS6018BitsOrder output = new AXS6018BitsOrder();
            output.BitsFrame1 = new int[16];
            output.BitsFrame2 = new int[16];
            AXS6018BitsOrder axs = output;

            IntPtr _bitsFrame1;
            IntPtr _bitsFrame2;
            // The pins are released at the end of these blocks; the arrays are pinned again around
            // the native call further down, which writes through the addresses taken there.
            fixed (int* pInt = axs.BitsFrame1)
            {
                fixed (int* pInt2 = axs.BitsFrame2)
                {
                    _bitsFrame1 = new IntPtr(pInt);
                    _bitsFrame2 = new IntPtr(pInt2);
                }
            }

            // Only 12 and 13 are passed through; any other depth, including 16 or 0, is sent as
            // 13.
            if (bitsCount < 12 || bitsCount > 13)
            {
                //按13计算
                bitsCount = 13;
            }

            //传入时钟数得到最优方案[0 ~ 12]   
            fixed (int* pInt = axs.BitsFrame1)
            fixed (int* pInt2 = axs.BitsFrame2)
            {
                _bitsFrame1 = new IntPtr(pInt);
                _bitsFrame2 = new IntPtr(pInt2);
                axs6018_GetBitsOrder(scanCount, bitsCount, ref axs.FrameCount, ref axs.BitsNumOneFrame, _bitsFrame1, _bitsFrame2);
            }
            return axs;
        }

        /// <summary>
        /// Asks the native library for a 256-entry quantized gamma table, one entry per 8-bit input
        /// level.
        /// </summary>
        public unsafe static int[] GetGamma(int nBitsCount, float fGamma, int nBrightness, int nChrom, int nContrast)
        {
            // * <returns>输出的量化伽马值</returns>

            int[] pGammaOutput = new int[256];
            IntPtr _pGammaOutput;
            // The native call writes up to 256 ints into pGammaOutput through a pointer taken
            // while the array is pinned.
            fixed (int* pInt = pGammaOutput)
            {
                _pGammaOutput = new IntPtr(pInt);
            }

            // Arguments follow the native order: chroma comes before contrast, which differs from
            // the parameter order in the import's comments.
            fixed (int* pInt = pGammaOutput)
            {
                _pGammaOutput = new IntPtr(pInt);
                axs6018_GetGamma(nBitsCount, fGamma, nBrightness, nChrom, nContrast, _pGammaOutput);
            }
            return pGammaOutput;
        }


        /// <summary>
        /// Builds the library's default chip configuration for a DCLK divider and scan count; the
        /// weight table is sized 16 for the native call to fill.
        /// </summary>
        public unsafe static AXS6018DefConf GetDefConf(int dclkUnitCycle, int nScanCount)
        {
            // * <returns>配置结构体</returns>            
            int bitsCount = 0;//返回:时钟数
            int enMultiI = 0;//返回:是否开启多级电流
            int superI = 0;//返回:超亮系数
            int extFrames = 0;//返回:额外帧数
            int[] bitsWeightTable = new int[16];
            IntPtr _bitsWeightTable;
            fixed (int* pInt = bitsWeightTable)
            {
                _bitsWeightTable = new IntPtr(pInt);
            }

            // DCLK in Hz from a 166 MHz base divided by (divider + 1); for the default divider of
            // 7 this is 166 / 8 * 1e6 = 20 750 000 Hz.
            float dclk = 166f / (dclkUnitCycle + 1) * 1000000.0f;
            //传入数据,获得扫描数对应的参数配置
            //bitsCount eMultiI superI extFrames bitsWeightTable
            fixed (int* pInt = bitsWeightTable)
            {
                _bitsWeightTable = new IntPtr(pInt);
                axs6018_GetDefConf(dclk, nScanCount, ref bitsCount, ref enMultiI, ref superI, ref extFrames, _bitsWeightTable);
            }
            return new AXS6018DefConf()
            {
                BitsCount = bitsCount,
                EnMultiI = enMultiI,
                SuperI = superI,
                ExtFrames = extFrames,
                BitsWeight = bitsWeightTable,
            };
        }


    }

    /// <summary>
    /// Sub-field layout returned by the native bit-order call: the number of sub-fields, the bits
    /// per sub-field, and two 16-entry bit tables.
    /// </summary>
    public class AXS6018BitsOrder
    {
        public int FrameCount;//返回:系统子场数
        public int BitsNumOneFrame;//返回:各分场的位数
        public int[] BitsFrame1;//参数指针:输入前重定义头，16bit用
        public int[] BitsFrame2;//参数指针:输入前重定义头，16bit用
    }
    /// <summary>
    /// Default configuration returned by the native library for one scan count and clock.
    /// </summary>
    public class AXS6018DefConf
    {
        public int BitsCount;//返回:时钟数
        public int EnMultiI;//返回:是否开启多级电流
        public int SuperI;//返回:超亮系数
        public int ExtFrames;//返回:额外帧数

        public int[] BitsWeight;//参数指针:各显色位的占时比(参考值为128)[为空则忽略返回]
    }

    /// <summary>
    /// Managed form of the native parameter struct; GetstructParamAxs6018 copies each field across
    /// and turns BitsWeight into a pointer.
    /// </summary>
    public class ParamAxs6018
    {
        public float SrcFreq;//输入的时钟频率 (Hz)
        public int SysClkFreq;//系统时钟频率 (Hz)
        public int DclkDiv;//dclk分频系数 (作用为 dclk = 系统时钟频率 / (dclk分频系数+1)) (芯片中Dclk模块分频系数范围：0~15 但8芯片实际分频系数范围：3~15；红外芯片Dclk模块分频系数范围：0~7*, 实际分频系数范围：3~7.*)
        public int ScanCount;//扫描数
        public int BitsCount;//时钟个数 [0~12 : 1bit ~ 13bit]
        public int Tcharge;//充电时间 (单位dclk) [26bit板卡(AXS6025):0~10,13bit板卡(AXS6013):6~26, 16bit板卡(AXS6016):6~19]
        public int Tdischarge;//换扫消隐时间 (单位dclk)
        public int LineBlank;//行消隐时间 (单位dclk)
        public int DarkerParam;//抗伽玛图像变暗的百分比(为0表示不开启) [0~100]
        public int EnMultiI;//是否开启多级电流 [0 : 关闭 , 1 : 开启]
        public int ExtFrames;//额外帧数
        public int[] BitsWeight;//参数指针:各显色位的占时比(参考值为128)[为空则忽略返回]
    }
}
