/*
 * Hands out one shared upload implementation per coefficient type. Each one is created on first
 * request and cached in a lazily built static dictionary.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp
{
    internal class SingleCoefUploadImpFactory
    {
        /// <summary>
        /// Lazy builds the dictionary on first access. After that, every call for a given
        /// coefficient type returns the same instance.
        /// </summary>
        private static Lazy<Dictionary<CoefType2, ISingleCoefUploadImp>> s_singleCoefUploadImp = new Lazy<Dictionary<CoefType2, ISingleCoefUploadImp>>();

        internal static ISingleCoefUploadImp GetImplement(CoefType2 coefType, CustomType customType)
        {
            // The customType of each call is applied to the instance for the coefficient type,
            // whether it is newly created or taken from the cache.
            ISingleCoefUploadImp rst = null;

            //先从已有的对象当中获取,初始化过一次就不会再次初始化了
            if (s_singleCoefUploadImp.Value.ContainsKey(coefType))
            {
                #region 从已有存储中获取，以字典管理对象
                rst = s_singleCoefUploadImp.Value[coefType];
                // Instances are shared, so setting CustomType here also changes it for any caller
                // still holding this object from an earlier call.
                rst.CustomType = customType;
                #endregion
            }
            else
            {
                #region 以switch创建对象
                // Five coefficient types have a case here. Each new instance is stored under its
                // type, so this switch runs once per type.
                switch (coefType)
                {
                    case CoefType2.BrightDarkLineFix:
                        rst = new BrightDarkLineFixSingleCoefUploadImp();
                        break;
                    case CoefType2.CommonCorrection:
                        rst = new CommonCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.LowLumCorrection:
                        rst = new LowLumCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.BlueWhiteCorrection:
                        rst = new BlueWhiteCorrectionSingleCoefUploadImp();
                        break;
                    case CoefType2.MultiLayerBrightCorrection:
                        rst = new MultiLayerBrightCorrectionSingleCoefUploadImp();
                        break;
                }
                // Set when the instance is created, before it is cached.
                rst.CustomType = customType;
                s_singleCoefUploadImp.Value.Add(coefType, rst);
                #endregion
            }

            return rst;
        }
    }
}
