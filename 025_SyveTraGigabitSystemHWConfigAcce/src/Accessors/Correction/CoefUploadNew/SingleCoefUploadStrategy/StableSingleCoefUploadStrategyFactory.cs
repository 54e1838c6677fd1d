/*
 * Factory for serial-port (stable) uploads: it never supplies a fast strategy, and it builds a
 * stable strategy by reflection from the coefficient type and strategy type names, logging any
 * failure and returning null.
 */
using System;

using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy
{
  #region StableSingleCoefUploadStrategyFactory

  /// <summary>
  /// Rs(稳定上传)策略工厂类
  /// </summary>
  internal class StableSingleCoefUploadStrategyFactory : AbstractSingleCoefUploadStrategyFactory
  {
    #region 获取单组上传的方式

    /// <summary>
    /// 稳定上传工厂不提供快速上传系数策略
    /// </summary>
    internal override ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType)
    {
      return null;
    }
    /// <summary>
    /// 获取稳定上传系数策略
    /// </summary>
    internal override ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType)
    {
      ISingleCoefUploadStrategy stableUploadStrategy = null;

      try
      {
        // Both enum names go into the path: CommonCorrection with SpeedUp gives
        // ...CommonCorrectionStableSingleCoefUploadStrategy.CommonCorrectionStableSingleSpeedUpCoefUploadStrategy.
        string stableUploadStrategyPath = string.Format("SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.{0}StableSingleCoefUploadStrategy.{1}Stable{2}{3}",
          coefType.ToString(), coefType.ToString(), "Single" + stableStrategyType.ToString(), "CoefUploadStrategy");

        // An unresolved name makes Type.GetType return null and CreateInstance throw, which the
        // catch logs before null is returned.
        stableUploadStrategy = (ISingleCoefUploadStrategy)Activator.CreateInstance(Type.GetType(stableUploadStrategyPath), true);

      }
      catch (Exception ex)
      {
        SystemLogCtrl.Error(ex.ToString());
      }

      return stableUploadStrategy;
    }
    #endregion
  }
  #endregion
}
