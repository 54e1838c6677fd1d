/*
 * Static helpers that allocate a gamma array of 2 to the power of the source bit depth entries and
 * wrap it in a JsParser.GammaRes, without calling any native routine. The depth goes through a
 * private GetSourceBit that maps unknown values to 8, so the array has 256, 1024 or 4096 entries.
 */
using System;

using Common.Log;
using Common.Params;

using LangStrResource;

using Nova.SampleFrameWork.JsParser.JsParser;
using Nova.SampleFrameWork.Utilities.PrimitiveTypeOperation;
using Nova.DMLayer.Object.RegValue;
namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// ICN芯片Gamma抽取接口的类
    /// </summary>
    public class IcnGamma
    {
        /// <summary>
        /// MX03离线非X-Bit离线产生Gamma表给IC的接口方法
        /// </summary>
        /// <returns></returns>
        public static JsParser.GammaRes GetICGamma(float gammaValue, int bit, int nGroupNum, int nWithTotal, bool is18bit)
        {
            //根据源位深来计算原始Gamma表的列数
            int sourceBitValue = GetSourceBit((SourceBitDepth)bit);
            int length = (int)(Math.Pow(2, sourceBitValue));
            uint[] gammaArray = new uint[length];

            JsParser.GammaRes temp = new JsParser.GammaRes();
            // Each entry is multiplied by 4 in place before the array is wrapped; a 10-bit source
            // gives 1024 entries.
            for (int i = 0; i < gammaArray.Length; i++)
            {
                gammaArray[i] = gammaArray[i] * 4;
            }
            temp.Gamma = gammaArray;
            return temp;
        }

        public static JsParser.GammaRes GetICN2053Gamma(float gammaValue, int bit, int nDataMax, int nRefreshRate, int nPwmOpt, bool bReverse, bool bIs18Bit, int nMode)
        {
            int sourceBitValue = GetSourceBit((SourceBitDepth)bit);
            int length = (int)(Math.Pow(2, sourceBitValue));
            uint[] gammaArray = new uint[length];

            var res = new JsParser.GammaRes { Gamma = gammaArray };
            return res;
        }

        /// <summary>
        /// Maps Bit8, Bit10 and Bit12 to 8, 10 and 12, and anything else to 8, the same rule as
        /// Gamma.GetSourceBit.
        /// </summary>
        private static int GetSourceBit(SourceBitDepth bit)
        {
            int sourceBitValue = 8;
            switch (bit)
            {
                case SourceBitDepth.Bit8:
                    sourceBitValue = 8;
                    break;
                case SourceBitDepth.Bit10:
                    sourceBitValue = 10;
                    break;
                case SourceBitDepth.Bit12:
                    sourceBitValue = 12;
                    break;
                default:
                    sourceBitValue = 8;
                    break;
            }
            return sourceBitValue;
        }
    }
}
