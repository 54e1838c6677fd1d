/*
 * Creates a compression strategy by reflection, building the class name from the two enum names.
 */
using System;
using Nova.Lct.Framework.Common.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy
{
    /// <summary>
    /// 压缩策略工厂
    /// </summary>
    internal sealed class SingleCoefCompressStrategyFactory
    {
        /// <summary>
        /// 得到系数压缩策略
        /// </summary>
        /// <param name="coefType">系数类型</param>
        /// <param name="singleCoefCompressStrategyType">策略类型</param>
        /// <returns>返回 压缩策略</returns>
        internal static ISingleCoefCompressStrategy GetSingleCoefCompressStrategy(CoefType2 coefType, SingleCoefCompressStrategyType singleCoefCompressStrategyType)
        {
            try
            {
                // Example: CommonCorrection with Common gives
                // …SingleCoefCompressStrategy.CommonCorrectionSingleCoefCompressStrategy.CommonCorrectionSingleCommonCoefCompressStrategy.
                // Type.GetType with this name, which has no assembly part, searches only the
                // calling assembly and mscorlib.
                string typeStr = string.Format("SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy." + coefType.ToString() + "SingleCoefCompressStrategy." + coefType.ToString() + "Single" + singleCoefCompressStrategyType.ToString() + "CoefCompressStrategy");
                // Passing true allows a non-public parameterless constructor.
                return (ISingleCoefCompressStrategy)Activator.CreateInstance(Type.GetType(typeStr), true);
            }
            catch (Exception ex)
            {
                // If the name does not resolve or creation fails, the exception is logged and the
                // caller gets null.
                Log.LogException(ex);
                return null;
            }
        }
    }
}
