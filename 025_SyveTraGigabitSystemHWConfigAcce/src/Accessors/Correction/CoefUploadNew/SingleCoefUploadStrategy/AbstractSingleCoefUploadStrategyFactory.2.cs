/*
 * Abstract factory for single-coefficient upload strategies, with one method for fast and one for
 * stable strategies; each concrete factory shown supports exactly one of the two.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy
{
    /// <summary>
    /// 单个系数处理类
    /// </summary>
    internal abstract class AbstractSingleCoefUploadStrategyFactory
    {
        internal abstract ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType);

        internal abstract ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType);
    }
}
