/*
 * Returns a fast-channel single-point strategy by reflection. The fast strategy type's enum text
 * is formatted into a fully qualified class name, and that class is created. Any failure is logged
 * and returned as null, and the serial-port request is refused with NotSupportedException.
 */
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy
{
    /// <summary>
    /// 快速通道单点校正策略
    /// </summary>
    class FastSingleCoefUploadStrategyFactory : AbstractSingleCoefUploadStrategyFactory
    {
        /// <summary>
        /// 获取快速通道单点校正策略
        /// </summary>
        /// <param name="coefType">校正类型</param>
        /// <param name="stableStrategyType">快速通道校正类型</param>
        /// <returns></returns>
        internal override ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType)
        {
            try
            {
                // Only the enum text picks the class. coefType is not part of the name, so every
                // coefficient type gets the same strategy for a given fast type.
                string strategyName = string.Format(
                    @"SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy.{0}FastSingleCoefUploadStrategy",
                    stableStrategyType.ToString());

                return (ISingleCoefUploadStrategy)System.Activator.CreateInstance(System.Type.GetType(strategyName), true);
            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 获取串口上传单点校正策略
        /// </summary>
        /// <param name="coefType">校正类型</param>
        /// <param name="stableStrategyType">串口上传校正类型</param>
        /// <returns></returns>
        internal override ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType)
        {
            throw new System.NotSupportedException();
        }
    }
}
