using System;
using System.Runtime.InteropServices;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipTBS5266A.Utils
{
    /// <summary>
    /// The PLL's M, N and P for a GCLK, from the vendor's native pll.config.dll, as the TBS2218
    /// plug-in's PMNUtils calls it. Without that library (it does not ship, and it is Windows only)
    /// the caller's M, N and P come back unchanged.
    /// </summary>
    class PMNUtils
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct InputPllParams
        {
            public int FgclkMax;

            public int ConfigMode;

            public int SampleRate;

            public float FgclkSuggest;

            public float Fdclk;

            public float FgclkExpect;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public int[] PllParam;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct OutputParamMAndNAndP
        {
            public Int32 m;

            public Int32 n;

            public Int32 p;
        }

        [DllImport(@"pll.config.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        extern static int PllConfigOutput(ref InputPllParams pllParamsStruct, ref OutputParamMAndNAndP mnpStruct);

        /// <summary>
        /// PLL新算法 输出MNP参数
        /// </summary>
        public OutputParamMAndNAndP GetParaMAndNAndPArr(ref InputPllParams pllParamsArr, ref OutputParamMAndNAndP mnpArr)
        {
            try
            {
                int resultflag = PllConfigOutput(ref pllParamsArr, ref mnpArr);
                SystemLogCtrl.Info(string.Format("PLL新算法: {0:X}", resultflag));
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(string.Format("PLL新算法执行过程出错: {0}", ex.Message));
            }
            return mnpArr;
        }
    }
}
