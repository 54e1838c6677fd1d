/*
 * Hands out one shared upload implementation per coefficient type, created on the first request
 * for that type and cached in a lazily built static dictionary.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp
{
    /// <summary>
    /// 系数上传实现工厂
    /// </summary>
    internal class SingleCoefUploadImpFactory
    {
        /// <summary>
        /// 单例存储各类型实现
        /// </summary>
        private static System.Lazy<Dictionary<CoefType2, ISingleCoefUploadImp>> s_singleCoefUploadImp
            = new System.Lazy<Dictionary<CoefType2, ISingleCoefUploadImp>>();

        /// <summary>
        /// 获取系数上传实现
        /// </summary>
        /// <param name="coefType">系数类型</param>
        /// <param name="customType">客户类型</param>
        /// <returns></returns>
        internal static ISingleCoefUploadImp GetImplement(CoefType2 coefType, CustomType customType)
        {
            ISingleCoefUploadImp implement = null;
            // A cached instance is shared by every caller asking for the same type, and its
            // CustomType is overwritten with each request's value.
            if (s_singleCoefUploadImp.Value.ContainsKey(coefType))
            {
                implement = s_singleCoefUploadImp.Value[coefType];
                implement.CustomType = customType;
            }
            else
            {
                // First request for a type: picks the matching class, sets CustomType, then caches
                // the instance so later calls reuse it.
                switch (coefType)
                {
                    case CoefType2.BrightDarkLineFix:
                        implement = new BrightDarkLineFixSingleCoefUploadImp();
                        break;
                    case CoefType2.CommonCorrection:
                        implement = new CommonCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.LowLumCorrection:
                        implement = new LowLumCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.BlueWhiteCorrection:
                        implement = new BlueWhiteCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.MultiLayerBrightCorrection:
                        implement = new MultiLayerBrightCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.MultiLayerBrightCorrectionAdjust:
                        implement = new MultiLayerBrightCorrectionAdjustSingleCoefUploadImp();
                        break;
                    case CoefType2.AdjustCommonCorrection:
                        implement = new CommonCorrectionAdjustSingleCoefUploadImp();
                        break;
                    case CoefType2.DynamicCorrection:
                        implement = new DynamicCorrectionSingleCoefUploadImp();
                        break;
                    default:
                        break;
                }

                implement.CustomType = customType;
                // Reached only after ContainsKey found no entry for coefType.
                s_singleCoefUploadImp.Value.Add(coefType, implement);
            }
            return implement;
        }
    }
}
