/*
 * Internal extension helpers for register-type matching, range overlap checks, formula parameter
 * filtering and in-place range updates.
 */
using RalsaTia.Data;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTia.Common
{
    /// <summary>  
    /// 给当前程序集内的部分对象提供扩展方法  
    /// </summary>  
    static class Extensions
    {
        /// <summary>
        /// 判断源寄存器地址类型能和目标寄存器类型匹配
        /// </summary>
        /// <param name="srcRegType"></param>
        /// <param name="matchRegType"></param>
        /// <returns></returns>
        public static bool IsSourceRegTypeIncludeTargetRegType(this string srcRegType, string matchRegType)
        {
            // Matches by a fixed table. R, G, B and VR match only themselves; RGB matches R, G, B
            // and RGB; All matches those four plus All, but not VR. Any other source matches
            // nothing. For example, "RGB" with "G" is true, and "VR" with "R" is false.
            var matchTypes = new List<string>();

            if (srcRegType.Equals("R") ||
                srcRegType.Equals("G") ||
                srcRegType.Equals("B") ||
                srcRegType.Equals("VR"))
            {
                matchTypes.Add(srcRegType);
            }
            else if (srcRegType.Equals("RGB"))
            {
                matchTypes.AddRange(new[]
                {
                    "R",
                    "G",
                    "B",
                    "RGB"
                });
            }
            else if (srcRegType.Equals("All"))
            {
                matchTypes.AddRange(new[]
                {
                    "R",
                    "G",
                    "B",
                    "RGB",
                    "All"
                });
            }

            return matchTypes.Contains(matchRegType);
        }
        /// <summary>
        /// True when range2.Min lies within range1, or range1.Min lies within range2. For example,
        /// [2,5] and [4,9] give res1 true, since 5&gt;=4 and 2&lt;=4.
        /// </summary>
        internal static bool IsExistIntersection(this CustomRange range1, CustomRange range2)
        {
            var res1 = range1.Max >= range2.Min && range1.Min <= range2.Min;

            var res2 = range1.Min >= range2.Min && range1.Min <= range2.Max;

            return res1 || res2;
        }

        internal static bool GetIntersectionBetweenRanges(this RegisterRangeItem range,byte min,byte max,out CustomRange resRange)
        {
           return range.BitRange.GetIntersection(min, max, out resRange);
        }


        /// <summary>
        /// Lazy: parameters are filtered only as they are enumerated. Each stored value is cast to
        /// Param, which throws if one is not a Param.
        /// </summary>
        internal static IEnumerable<Param> GetParamsByParamType(this FormulaData data,EParamTypes type)
        {
            foreach (var param in data.Params.Values.Select(v => (Param)v))
            {
                if (param.ParamType == type)
                {
                    yield return param;
                }
            }
        }

        /// <summary>
        /// Takes the range by ref, so the caller's struct itself is changed rather than a copy.
        /// </summary>
        internal static void Set(this ref CustomRange range,decimal min,decimal max)
        {
            range.Min = min;
            range.Max = max;
        }
    }
}
