/*
 * Builds integer lookup tables that map an input level to a gamma-curved output level, and
 * flattens such a table into an array. GetGamma and ReverseGamma fill positions from 0 up to the
 * base value, using the curve raised to the gamma value or to its reciprocal. The New variants
 * first check the input and output ranges, fall back to fixed defaults when they are invalid, and
 * scale into the chosen output span. Every stored value is rounded by adding 0.5 before truncating
 * to int. The methods share no state, and ChangeView takes any table from the serializable
 * builders and returns only its values.
 */
using System;
using System.Collections.Generic;
using Nova.Correct.QuickViewCorrectCommon;

namespace Nova.Correct.QuickViewCorrect
{
    public class GammaTable
    {
        #region gammaTable
        //////////////////////////////////////////////////////////////
        //  功能描述  	: 创建Gamma表
        //  入口参数    : float fGammaValue         Gamma值
        //                float fBaseValue          底值
        //                float fTargetBaseValue    目标底值
        //  返回值      : Gamma值表
        //  其他说明    : 方法:Gamma表(0-maxValue)	= targetBaseValue * (Position/baseValue)^GammaValue
        ///////////////////////////////////////////////////////////////
        public static SerializableQuickDictionary<int, int> GetGamma(float fGammaValue, float fBaseValue, float fTargetBaseValue)
        {
            SerializableQuickDictionary<int, int> dicGamma = new SerializableQuickDictionary<int, int>();
            float fGammaTable = 0;
            // Keys run from 0 up to the largest integer not above fBaseValue, compared in float,
            // so a base of 255 yields 256 entries.
            for (int iPosition = 0; iPosition <= fBaseValue; iPosition++)
            {
                // iPosition / fBaseValue is float division. With fBaseValue 255, fTargetBaseValue
                // 65535 and gamma 1, position 128 gives 65535 / 255 × 128 = 257 × 128 = 32896.
                fGammaTable = (float)(fTargetBaseValue * System.Math.Pow((iPosition / fBaseValue), fGammaValue));
                // Adding 0.5 before the int cast rounds half up for the non-negative results
                // produced here, so 127.75 becomes 128.
                dicGamma.Add(iPosition, (int)(fGammaTable + 0.5));
            }
            return dicGamma;
        }
        /// <summary>
        /// 伽马表计算，可自定义范围
        /// </summary>
        /// <param name="fGammaValue"></param>
        /// <param name="iMinBaseValue"></param>
        /// <param name="iMaxBaseValue"></param>
        /// <param name="iMinTargetBaseValue"></param>
        /// <param name="iMaxTargetBaseValue"></param>
        /// <returns></returns>
        public static Dictionary<int, int> GetGammaNew(float fGammaValue, int iMinBaseValue, int iMaxBaseValue, int iMinTargetBaseValue, int iMaxTargetBaseValue)
        {
            Dictionary<int, int> dicGamma = new Dictionary<int, int>();
            float fGammaTable = 0;
            int GammaLength;
            int ArrayLength;
            int GammaValue;

            // If either bound falls outside 0–255, or the range is empty or reversed, both bounds
            // are reset together to the full 0–255 input range, not just the bad one.
            if (iMinBaseValue < 0 || iMaxBaseValue > 255 || iMinBaseValue >= iMaxBaseValue)
            {
                iMinBaseValue = 0;
                iMaxBaseValue = 255;
            }

            // The output range follows the same rule: one bad bound resets both to 0–65535.
            if (iMinTargetBaseValue < 0 || iMaxTargetBaseValue > 65535 || iMinTargetBaseValue >= iMaxTargetBaseValue)
            {
                iMinTargetBaseValue = 0;
                iMaxTargetBaseValue = 65535;
            }

            // Both lengths count their endpoints, so the default ranges give 256 and 65536.
            GammaLength = iMaxBaseValue - iMinBaseValue + 1; //伽玛校正输入表值的范围
            ArrayLength = iMaxTargetBaseValue - iMinTargetBaseValue + 1; //伽玛校正输出表值的范围
            GammaValue = iMinBaseValue;
            // The table always has keys 0–255, whatever input range was chosen; positions outside
            // that range are clamped below.
            for (int iPosition = 0; iPosition <= 255; iPosition++)
            {
                // Positions at or below the minimum map to the start of the curve, and positions
                // at or above the maximum map to its end, so the curve is flat outside the range.
                if (iPosition <= iMinBaseValue)
                {
                    GammaValue = 0;
                }
                else if (iPosition < iMaxBaseValue)
                {
                    GammaValue = iPosition - iMinBaseValue;
                }
                else
                {
                    GammaValue = iMaxBaseValue - iMinBaseValue;
                }

                // GammaValue tops out at GammaLength − 1, so the ratio stays below 1. With the
                // defaults and gamma 1, position 255 gives 65536 × 255/256 = 65280, and position 0
                // gives iMinTargetBaseValue.
                fGammaTable = (float)(iMinTargetBaseValue + ArrayLength * System.Math.Pow((GammaValue * 1.0 / GammaLength), fGammaValue));
                dicGamma.Add(iPosition, (int)(fGammaTable + 0.5));
            }

            return dicGamma;
        }
        #endregion

        #region reverseGamma
        //////////////////////////////////////////////////////////////
        //  功能描述  	: 创建反向Gamma表
        //  入口参数    : float fGammaValue         Gamma值
        //                float fBaseValue          底值
        //                float fTargetBaseValue    目标底值
        //  返回值      : 反向Gamma值表
        //  其他说明    : 方法:Gamma表(0-maxValue)	= targetBaseValue * (Position/baseValue)^(1/GammaValue)
        ///////////////////////////////////////////////////////////////
        public static SerializableQuickDictionary<int, int> ReverseGamma(float fGammaValue, float fBaseValue, float fTargetBaseValue)
        {
            SerializableQuickDictionary<int, int> dicGamma = new SerializableQuickDictionary<int, int>();
            float fGammaTable = 0;
            for (int iPosition = 0; iPosition <= fBaseValue; iPosition++)
            {
                // The exponent is 1/fGammaValue, which inverts GetGamma's curve. With gamma 2,
                // base 255 and target 255, position 64 gives 255 × sqrt(64/255) ≈ 127.75, stored
                // as 128.
                fGammaTable = (float)(fTargetBaseValue * System.Math.Pow((iPosition / fBaseValue), (1 / fGammaValue)));
                dicGamma.Add(iPosition, (int)(fGammaTable + 0.5));
            }
            return dicGamma;
        }
        public static SerializableQuickDictionary<int, int> ReverseGammaNew(float fGammaValue, int iMinBaseValue, int iMaxBaseValue, int iMinTargetBaseValue, int iMaxTargetBaseValue)
        {
            SerializableQuickDictionary<int, int> dicGamma = new SerializableQuickDictionary<int, int>();
            float fGammaTable = 0;
            int GammaLength;
            int ArrayLength;
            // Here the input defaults to 0–2048 and the output to 0–255, the reverse direction of
            // GetGammaNew. As there, one bad bound resets both.
            if (iMinBaseValue < 0 || iMaxBaseValue > 2048 || iMinBaseValue >= iMaxBaseValue)
            {
                iMinBaseValue = 0;
                iMaxBaseValue = 2048;
            }

            if (iMinTargetBaseValue < 0 || iMaxTargetBaseValue > 255 || iMinTargetBaseValue >= iMaxTargetBaseValue)
            {
                iMinTargetBaseValue = 0;
                iMaxTargetBaseValue = 255;
            }

            GammaLength = iMaxBaseValue - iMinBaseValue + 1; //伽玛校正输入表值的范围
            ArrayLength = iMaxTargetBaseValue - iMinTargetBaseValue + 1; //伽玛校正输出表值的范围

            // Unlike GetGammaNew, keys span only iMinBaseValue to iMaxBaseValue, so the table has
            // no key 0 when the minimum is above 0.
            for (int iPosition = iMinBaseValue; iPosition <= iMaxBaseValue; iPosition++)
            {
                fGammaTable = (float)(iMinTargetBaseValue + ArrayLength * System.Math.Pow(((iPosition - iMinBaseValue) * 1.0 / GammaLength), (1 / fGammaValue)));
                // The Min cap keeps the top entry in range. With the defaults and gamma 1,
                // position 2048 gives 256 × 2048/2049 ≈ 255.88, which rounds to 256 and is stored
                // as 255.
                dicGamma.Add(iPosition, System.Math.Min((int)(fGammaTable + 0.5), iMaxTargetBaseValue));
            }
            return dicGamma;
        }
        #endregion

        #region changeView
        //////////////////////////////////////////////////////////////
        //  功能描述  	: 将Gamma表转换成数组类型
        //  入口参数    : SerializableQuickDictionary<int,int> gammaValue        Gamma值表
        //  返回值      : int[]
        ///////////////////////////////////////////////////////////////
        public static int[] ChangeView(SerializableQuickDictionary<int, int> gammaValue)
        {
            // One slot per entry, filled with values in the order the dictionary enumerates its
            // keys. The keys are dropped, so index i matches key i only if the keys come out as 0,
            // 1, 2 … in order.
            int[] arrGammaValue = new int[gammaValue.Count];
            int index = 0;

            foreach (int position in gammaValue.Keys)
            {
                arrGammaValue[index] = gammaValue[position];
                index++;
            }
            return arrGammaValue;
        }
        #endregion
    }
}
