/*
 * Wraps one native PLL routine from pll.config.dll. The caller fills an InputPllParams struct, and
 * GetParaMAndNAndPArr passes it with an OutputParamMAndNAndP by reference to PllConfigOutput. The
 * status code it returns only reaches the log, and the caller gets the output struct back in every
 * case.
 */
using System;
using System.Runtime.InteropServices;
using log4net;
using System.Reflection;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipTBS2218.Utils
{
    class PMNUtils
    {
        /// <summary>
        /// Sequential layout keeps the fields in their declared order, so the native routine finds
        /// them at the offsets it expects. Reordering or inserting fields changes that layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct InputPllParams
        {
            public int FgclkMax;

            public int ConfigMode;

            public int SampleRate;

            public float FgclkSuggest;

            public float Fdclk;

            public float FgclkExpect;
            /// <summary>
            /// Marshalled inline as exactly eight ints, to match a fixed-size array inside the
            /// native struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst =8)]
            public int[] PllParam;
        }
        [StructLayout(LayoutKind.Sequential)]
        public struct OutputParamMAndNAndP
        {
            public Int32 m;

            public Int32 n;

            public Int32 p;
        }


        /// <summary>
        /// PLL新算法
        /// </summary>
        /// <param name="pllParamsStruct"></param>
        /// <param name="mnpStruct"></param>
        /// <returns></returns>
        [DllImport(@"pll.config.dll", CallingConvention = CallingConvention.Cdecl,CharSet=CharSet.Ansi)]
        extern static int PllConfigOutput(ref InputPllParams pllParamsStruct, ref OutputParamMAndNAndP mnpStruct);
        private static readonly ILog logger = LogManager.GetLogger(
  MethodBase.GetCurrentMethod().DeclaringType);
        #region 输出msnp参数
        /// <summary>
        /// Pll新算法 输出msnp参数
        /// </summary>
        /// <param name="pllParamsArr"></param>
        /// <param name="mnpArr"></param>
        /// <returns> OutputParamMAndNAndP结构体数组 </returns>
        public OutputParamMAndNAndP GetParaMAndNAndPArr(ref InputPllParams pllParamsArr,ref OutputParamMAndNAndP mnpArr)
        {
            try
            {
                // If the DLL or its entry point cannot be loaded, the call throws and control goes
                // to the catch below.
                int resultflag = PllConfigOutput(ref pllParamsArr, ref mnpArr);
                
                    if (resultflag == 0x20000003)
                    {
                        logger.InfoFormat("{0}:参数不合理", resultflag);
                    }
                    else if (resultflag == 0x20000065)
                    {
                        logger.InfoFormat("{0}:找到合适NMP", resultflag);
                    }
                    else
                    {
                        logger.InfoFormat("PLL新算法执行成功{0}", resultflag);

                    }

                return mnpArr;
            }
            catch (Exception ex)
            {
                logger.Error("PLL新算法执行过程出错:", ex);
                // On failure the caller still gets mnpArr back, holding whatever it held before
                // the failed call.
                return mnpArr;
            }
        }
        #endregion
    }
}
