using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy
{
    /// <summary>
    /// 获取上传策略工厂
    /// </summary>
    internal abstract class AbstractSingleCoefUploadStrategyFactory
    {
        /// <summary>
        /// 获取快速上传策略
        /// </summary>
        internal abstract ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType,FastSingleCoefUploadStrategyType stableStrategyType);

        /// <summary>
        /// 获取稳定上传策略
        /// </summary>
        internal abstract ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType,StableSingleCoefUploadStrategyType stableStrategyType);
    }
}
