/*
 * Creates a compression strategy by reflection from two enum names. Any failure is logged and null
 * is returned.
 */
using System;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy
{
    internal sealed class SingleCoefCompressStrategyFactory
    {
        internal static ISingleCoefCompressStrategy GetSingleCoefCompressStrategy(CoefType2 coefType, SingleCoefCompressStrategyType singleCoefCompressStrategyType)
        {
            try
            {
                // CommonCorrection with Common resolves to
                // CommonCorrectionSingleCommonCoefCompressStrategy in the
                // CommonCorrectionSingleCoefCompressStrategy namespace. An unmatched name makes
                // GetType return null, and the exception that follows is caught below.
                return (ISingleCoefCompressStrategy)System.Activator.CreateInstance(System.Type.GetType(string.Format("SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy." + coefType.ToString() + "SingleCoefCompressStrategy." + coefType.ToString() + "Single" + singleCoefCompressStrategyType.ToString() + "CoefCompressStrategy")), true);
            }
            catch (Exception e)
            {
                SystemLogCtrl.Error(e.ToString());
                return null;
            }
        }
    }
}
