/*
 * Creates stable upload strategies by reflection from a type name; fast strategies are not
 * supported.
 */
using System;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy
{
    internal class StableUploadStrategyFactory : AbstractUploadStrategyFactory
    {


        internal override IUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastStrategyType fastStrategyType)
        {
            throw new NotSupportedException();
        }

        internal override IUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableStrategyType stableStrategyType)
        {
            // For BrightDarkLineFix and SpeedUp this gives
            // ...UploadStrategy.BrightDarkLineFixStableUploadStrategy.BrightDarkLineFixStableSpeedUpUploadStrategy,
            // so namespaces and class names must follow this pattern.
            string calssName = string.Format("SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.{0}StableUploadStrategy.{0}Stable{1}UploadStrategy",coefType,stableStrategyType);
            return (IUploadStrategy)Activator.CreateInstance(Type.GetType(calssName), true);
        }
    }
}
