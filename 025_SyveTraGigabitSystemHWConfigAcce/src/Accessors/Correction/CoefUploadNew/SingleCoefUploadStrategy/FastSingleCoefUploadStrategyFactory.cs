/*
 * Builds fast upload strategies by reflection, choosing the class from the strategy type only.
 */
using System;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy
{
    internal class FastSingleCoefUploadStrategyFactory : AbstractSingleCoefUploadStrategyFactory
    {
        internal override ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType)
        {
            try
            {
                // coefType is not part of the name. For example, Dvi resolves to
                // ...SingleCoefUploadStrategy.FastSingleCoefUploadStrategy.DviFastSingleCoefUploadStrategy.
                string myClassName = string.Format("SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy." + stableStrategyType.ToString() + "FastSingleCoefUploadStrategy");
                // If Type.GetType finds no such type, the null it returns makes CreateInstance
                // throw; the catch logs that and returns null. Passing true allows non-public
                // constructors.
                ISingleCoefUploadStrategy singleCoefUploadStrategy = (ISingleCoefUploadStrategy)Activator.CreateInstance(Type.GetType(myClassName), true);
                return singleCoefUploadStrategy;
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.Log.LogException(ex);
                return null;
            }
        }

        internal override ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType)
        {
            throw new NotSupportedException();
        }
    }
}
