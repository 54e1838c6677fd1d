/*
 * Base for factories that return an upload strategy for a coefficient type, in either a stable or
 * a fast form.
 */
namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy
{
    internal abstract class AbstractUploadStrategyFactory
    {
        internal abstract IUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableStrategyType stableStrategyType);

        internal abstract IUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastStrategyType fastStrategyType);
    }
}
