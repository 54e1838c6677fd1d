/*
 * Returns a serial-port single-point strategy by reflection. The coefficient type and strategy
 * type texts are formatted into a nested namespace and class name, and that class is created. Any
 * failure is logged and returned as null, while the fast-channel request is refused with
 * NotSupportedException.
 */
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy
{
    /// <summary>
    /// 串口上传单点校正策略
    /// </summary>
    class StableSingleCoefUploadStrategyFactory : AbstractSingleCoefUploadStrategyFactory
    {
        /// <summary>
        /// 获取快速通道单点校正策略
        /// </summary>
        /// <param name="coefType">校正类型</param>
        /// <param name="stableStrategyType">快速通道校正类型</param>
        /// <returns></returns>
        internal override ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// 获取串口上传单点校正策略
        /// </summary>
        /// <param name="coefType">校正类型</param>
        /// <param name="stableStrategyType">串口上传校正类型</param>
        /// <returns></returns>
        internal override ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType)
        {
            try
            {
                // The coefficient type fills both the sub-namespace and the class prefix. For
                // LowLumCorrection and SpeedUp, the name ends in
                // LowLumCorrectionStableSingleCoefUploadStrategy.LowLumCorrectionStableSingleSpeedUpCoefUploadStrategy.
                string strategyName = string.Format(
                    @"SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.{0}StableSingleCoefUploadStrategy.{0}StableSingle{1}CoefUploadStrategy",
                    coefType.ToString(), stableStrategyType.ToString());

                // An unmatched name gives a null type, so CreateInstance throws and the catch
                // returns null.
                return (ISingleCoefUploadStrategy)System.Activator.CreateInstance(System.Type.GetType(strategyName), true);
            }
            catch (System.Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return null;
            }
        }
    }
}
