/*
 * Returns the ISingleCoefUploadImp for a coefficient type, keeping one instance per type in a
 * static dictionary.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;


namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 单个系数上传的实现工厂类
    /// </summary>
    internal class SingleCoefUploadImpFactory
    {
        /// <summary>
        /// 单个系数上传的实现类的静态池
        /// </summary>
        private static Lazy<Dictionary<CoefType2, ISingleCoefUploadImp>> s_singleCoefUploadImp = new Lazy<Dictionary<CoefType2, ISingleCoefUploadImp>>();
        /// <summary>
        /// 得到系数上传的实现类
        /// </summary>
        /// <param name="coefType">系数的类型</param>
        /// <param name="customType">市场定制类型</param>
        /// <returns>返回 得到系数上传的实现类</returns>
        internal static ISingleCoefUploadImp GetImplement(CoefType2 coefType, CustomType customType)
        {
            // Instances are cached per coefficient type and shared. Each call applies its
            // customType to the instance.
            ISingleCoefUploadImp result = null;
            // Lazy builds the empty dictionary on the first access to Value.
            if (s_singleCoefUploadImp.Value.ContainsKey(coefType))
            {
                result = s_singleCoefUploadImp.Value[coefType];
                // The customType set here stays on the shared instance until the next call for the
                // same type changes it, so callers that keep a reference see it change.
                result.CustomType = customType;
            }
            else
            {
                // Reached only the first time a type is asked for. The new instance is stored, so
                // later calls take the cached branch above.
                switch (coefType)
                {
                    case CoefType2.BrightDarkLineFix:
                        result = new BrightDarkLineFixSingleCoefUploadImp();
                        break;
                    case CoefType2.CommonCorrection:
                        result = new CommonCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.LowLumCorrection:
                        result = new LowLumCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.BlueWhiteCorrection:
                        result = new BlueWhiteCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.MultiLayerBrightCorrection:
                        result = new MultiLayerBrightCorrectionSingleCoefUploadImp();
                        break;
                    default:
                        break;
                }
                // The custom type is set before the instance is stored, so the first caller gets
                // it already configured.
                result.CustomType = customType;
                s_singleCoefUploadImp.Value.Add(coefType, result);
            }
            return result;
        }
    }
}
