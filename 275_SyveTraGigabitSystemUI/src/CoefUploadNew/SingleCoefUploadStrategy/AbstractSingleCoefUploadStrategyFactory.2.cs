namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy
{
    /// <summary>
    /// 单点校正策略工厂
    /// </summary>
    abstract class AbstractSingleCoefUploadStrategyFactory
    {
        /// <summary>
        /// 获取快速通道单点校正策略
        /// </summary>
        /// <param name="coefType">校正类型</param>
        /// <param name="stableStrategyType">快速通道校正类型</param>
        /// <returns></returns>
        internal abstract ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType);

        /// <summary>
        /// 获取串口上传单点校正策略
        /// </summary>
        /// <param name="coefType">校正类型</param>
        /// <param name="stableStrategyType">串口上传校正类型</param>
        /// <returns></returns>
        internal abstract ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType);
    }
}
