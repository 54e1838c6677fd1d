/*
 * Creates the compress strategy for a coefficient type and strategy type by building its class
 * name and instantiating it through reflection. When creation fails it logs the error and returns
 * null.
 */
using System;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy
{
    sealed class SingleCoefCompressStrategyFactory
    {
        internal static ISingleCoefCompressStrategy GetSingleCoefCompressStrategy(CoefType2 coefType,SingleCoefCompressStrategyType singleCoefCompressStrategyType)
        {
            try
            {
                // For CommonCorrection and Common the name ends in
                // CommonCorrectionSingleCoefCompressStrategy.CommonCorrectionSingleCommonCoefCompressStrategy,
                // so each strategy class must follow this namespace and naming pattern.
                string fullClassName = string.Format("SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy." + coefType.ToString() + "SingleCoefCompressStrategy." + coefType.ToString() + "Single" + singleCoefCompressStrategyType.ToString() + "CoefCompressStrategy");
                return (ISingleCoefCompressStrategy)Activator.CreateInstance(Type.GetType(fullClassName), true);
            }
            catch (Exception ex)
            {
                Log.SystemLogCtrl.Error(ex.Message);
                return null;
            }
        }
    }
}
