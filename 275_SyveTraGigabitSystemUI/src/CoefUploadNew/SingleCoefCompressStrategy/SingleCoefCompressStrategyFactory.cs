/*
 * Builds a compression strategy for one coefficient type by reflection, using a class name made
 * from the coefficient type and the strategy type.
 */
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy
{
    /// <summary>
    /// 单种系数压缩策略工厂
    /// </summary>
    internal sealed class SingleCoefCompressStrategyFactory
    {
        /// <summary>
        /// 获取压缩策略
        /// </summary>
        /// <param name="coefType">系数类型</param>
        /// <param name="singleCoefCompressStrategyType">系数压缩策略类型</param>
        /// <returns>压缩策略</returns>
        internal static ISingleCoefCompressStrategy GetSingleCoefCompressStrategy(CoefType2 coefType, SingleCoefCompressStrategyType singleCoefCompressStrategyType)
        {
            try
            {
                // For coefficient type X and strategy type Y the name is the namespace, then
                // XSingleCoefCompressStrategy, then XSingleYCoefCompressStrategy.
                string instanceName = string.Format($"SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy." +
                    $"{coefType}SingleCoefCompressStrategy." +
                    $"{coefType}Single{singleCoefCompressStrategyType}CoefCompressStrategy");
                // Type.GetType returns null for an unknown name, which makes CreateInstance throw;
                // true lets a non-public constructor be used.
                return (ISingleCoefCompressStrategy)System.Activator.CreateInstance(System.Type.GetType(instanceName), true);
            }
            catch (System.Exception exception)
            {
                // Every exception is logged and yields null, so callers must cope with a missing
                // strategy.
                SystemLogCtrl.Error(exception.Message);
                return null;
            }
        }
    }
}
