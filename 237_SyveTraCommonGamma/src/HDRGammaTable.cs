/*
 * Builds an HDR gamma lookup table by sizing an int array from the input bit depth, pinning it,
 * and handing it to the native EotfFunctionCore together with the parameter struct. Success is
 * reported only for native code 100. Any other code or an exception is logged and returns false.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using log4net;


namespace SyveTra.Common.Gamma
{
    public class HDRGammaTable
    {
        #region Gamma算法接口
        /// <summary>
        /// Gamma映射接口
        /// </summary>
        /// <param name="dataConfig"></param>
        /// <param name="GammaLUT"></param>
        /// <returns></returns>
        [DllImport(@"HDR0201SV0109_DLL.dll", EntryPoint = "EotfFunctionCore", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private unsafe static extern int GammaTable(ref HdrCommonStruct dataConfig, int* GammaLUT);
        #endregion
        /// <summary>
        /// 日志接口
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        /// <summary>
        /// 获取HDR箱子gamma表
        /// </summary>
        /// <param name="gammaTable"></param>
        /// <param name="dataConfig"></param>
        /// <returns></returns>
        public unsafe bool GetGammaTable(out int[] gammaTable, ref HdrCommonStruct dataConfig)
        {
            logger.InfoFormat("生成gamma表开始");

            gammaTable = null;

            try
            {
                // The table has 2^bit_lens entries, so bit_lens 12 gives 4096. On failure the out
                // array may already exist but hold unreliable values.
                gammaTable = new int[1 << dataConfig.bit_lens];

                int errCode = 0;

                fixed (int* ptrGammaLUT = &gammaTable[0])
                {
                    //调用算法库LUT计算接口,生成Gamma表
                    errCode = GammaTable(ref dataConfig, ptrGammaLUT);
                }

                // 100, not 0, is the native success code. Because dataConfig is passed by ref, any
                // change the native call makes reaches the caller.
                if (errCode == 100) //Gamma表生成成功
                {
                    logger.InfoFormat("生成gamma表成功【{0}】", errCode);
                    return true;
                }
                else
                {
                    logger.WarnFormat("生成gamma表失败【{0}】", errCode);
                    return false;
                }
            }
            catch (Exception ex)
            {
                logger.Error("生成gamma表异常:", ex);
                return false;
            }
        }
    }
}
