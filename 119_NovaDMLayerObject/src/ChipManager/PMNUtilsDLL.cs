/*
 * Calls the native PllConfigOutput routine in pll.config.dll to turn PLL input parameters into m,
 * n and p values. The caller fills an InputPllParams and passes both structs by ref, and the
 * native code writes into the output struct. That same struct is returned whether the call
 * succeeds, reports a code or throws.
 */
using System;
using System.Runtime.InteropServices;
using Common.Log;

namespace Nova.DMLayer.Object.ChipManager
{
    public class PMNUtilsDLL
    {
        /// <summary>
        /// Uses the Cdecl convention with ANSI strings. Both structs are marshaled by reference, so
        /// their field layout must match the native definitions.
        /// </summary>
        [DllImport("pll.config.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern int PllConfigOutput(ref InputPllParams pllParamsStruct, ref OutputParamMAndNAndP mnpStruct);

        public OutputParamMAndNAndP GetParaMAndNAndPArr(ref InputPllParams pllParamsArr, ref OutputParamMAndNAndP mnpArr)
        {
            try
            {
                int result = PllConfigOutput(ref pllParamsArr, ref mnpArr);
                // The return code only chooses which DEBUG message is logged. It does not change
                // what is returned, so callers cannot learn it from the result.
                if (result == 0x20000003)
                {
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Content = string.Format("{0}:参数不合理={1}", 0, result),
                        ErrLevel = ErrLevel.DEBUG
                    });
                }
                else if (result == 0x20000065)
                {
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Content = string.Format("{0}:找到合适NMP={1}", 0, result),
                        ErrLevel = ErrLevel.DEBUG
                    });
                }
                else
                {
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Content = string.Format("{0}:PLL新算法执行成功{1}={2}", 0, 0, result),
                        ErrLevel = ErrLevel.DEBUG
                    });
                }
                return mnpArr;
            }
            catch (AccessViolationException exception)
            {
                LogHelper.WriteLog("访问违规", exception, ErrLevel.ERROR, PathEnum.Static);

                return mnpArr;
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("PLL新算法执行过程出错", exception, ErrLevel.ERROR, PathEnum.Static);
                return mnpArr;
            }
        }

        /// <summary>
        /// Field order is the marshaled order. PllParam is sent inline as exactly eight ints
        /// because of SizeConst = 8.
        /// </summary>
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
        };

        public struct OutputParamMAndNAndP
        {
            public int m;
            public int n;
            public int p;
        };

    }
}
