/*
 * Builds stable upload strategies by reflection from the coefficient type and the stable strategy
 * type; the fast method is unsupported.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy
{
    internal class StableSingleCoefUploadStrategyFactory : AbstractSingleCoefUploadStrategyFactory
    {
        internal override ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType)
        {
            throw new NotSupportedException();
        }

        internal override ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType)
        {
            try
            {
                // The coefficient type names both the sub-namespace and the class prefix. For
                // example, CommonCorrection with SpeedUp gives
                // ...StableSingleCoefUploadStrategy.CommonCorrectionStableSingleCoefUploadStrategy.CommonCorrectionStableSingleSpeedUpCoefUploadStrategy.
                string myClassName = string.Format("SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy." + coefType.ToString() + "StableSingleCoefUploadStrategy." + coefType.ToString() + "StableSingle" + stableStrategyType.ToString() + "CoefUploadStrategy");                
                // An unresolved name makes CreateInstance throw; the catch logs the exception and
                // returns null. Non-public constructors are allowed.
                ISingleCoefUploadStrategy singleCoefUploadStrategy = (ISingleCoefUploadStrategy)Activator.CreateInstance(Type.GetType(myClassName), true);
                return singleCoefUploadStrategy;
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
                return null;
            }
        }
    }
}
