/*
 * Chooses and caches one strategy factory per upload mode, and each factory builds its strategy by
 * reflection. GetFactory maps DVI to FastSingleCoefUploadStrategyFactory and SerialPort to
 * StableSingleCoefUploadStrategyFactory. Each factory is created on first request and stored in a
 * shared, lazily created dictionary. Each factory answers only its own kind of request and returns
 * null for the other kind.
 */
using System;
using System.Collections.Generic;

using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy
{
  #region AbstractSingleCoefUploadStrategyFactory

  /// <summary>
  /// 单组系数上传策略创建子类（为了以区分开来，工厂方法）
  /// </summary>
  internal abstract class AbstractSingleCoefUploadStrategyFactory
  {
    #region 获取单组上传的方式

    /// <summary>
    /// 获取快速上传系数策略
    /// </summary>
    internal abstract ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType);

    /// <summary>
    /// 获取稳定上传系数策略
    /// </summary>
    internal abstract ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType);
    #endregion
  }
  #endregion

  #region FastSingleCoefUploadStrategyFactory

  /// <summary>
  /// Dvi(快速上传)策略工厂类
  /// </summary>
  internal class FastSingleCoefUploadStrategyFactory : AbstractSingleCoefUploadStrategyFactory
  {
    #region 获取单组上传的方式

    /// <summary>
    /// 获取快速上传系数策略
    /// </summary>
    internal override ISingleCoefUploadStrategy GetFastUploadStrategy(CoefType2 coefType, FastSingleCoefUploadStrategyType stableStrategyType)
    {
      ISingleCoefUploadStrategy fastUploadStrategy = null;

      try
      {
        // The class name is the fast strategy namespace plus the enum member's name plus the
        // suffix FastSingleCoefUploadStrategy; a member named Abc gives
        // ...FastSingleCoefUploadStrategy.AbcFastSingleCoefUploadStrategy.
        string fastUploadStrategyFullName = string.Format("SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy.{0}FastSingleCoefUploadStrategy", stableStrategyType.ToString());
        // Type.GetType with a namespace-qualified name searches the calling assembly and mscorlib.
        // An unknown name gives null, CreateInstance then throws, and the catch logs it, so null
        // is returned. The true argument allows a non-public constructor.
        fastUploadStrategy = (ISingleCoefUploadStrategy)Activator.CreateInstance(Type.GetType(fastUploadStrategyFullName), true);

      }
      catch (Exception ex)
      {
        SystemLogCtrl.Error(ex.ToString());
      }

      return fastUploadStrategy;
    }

    /// <summary>
    /// 快速上传工厂不提供稳定上传系数策略
    /// </summary>
    internal override ISingleCoefUploadStrategy GetStableUploadStrategy(CoefType2 coefType, StableSingleCoefUploadStrategyType stableStrategyType)
    {
      // A fast factory never supplies a stable strategy.
      return null;
    }
    #endregion
  }
  #endregion

  #region SingleCoefUploadStrategyFactoryCreator

  /// <summary>
  /// 单组系数上传策略工厂的生成
  /// </summary>
  internal class SingleCoefUploadStrategyFactoryCreator
  {
    #region 变量
    /// <summary>
    /// 单组系数上传策略工厂，为了避免浪费资源
    /// </summary>
    private static Lazy<Dictionary<UploadMode, AbstractSingleCoefUploadStrategyFactory>> s_uploadStrategyFactoryMap = new Lazy<Dictionary<UploadMode, AbstractSingleCoefUploadStrategyFactory>>();
    #endregion 变量

    #region 成员

    /// <summary>
    /// 获取单组系数上传策略工厂
    /// </summary>
    internal static AbstractSingleCoefUploadStrategyFactory GetFactory(UploadMode uploadMode)
    {
      AbstractSingleCoefUploadStrategyFactory absUploadStrategyFactory = null;

      // On a cache hit, every later call with this mode gets the same factory instance.
      if (s_uploadStrategyFactoryMap.Value.ContainsKey(uploadMode))
      {
        absUploadStrategyFactory = s_uploadStrategyFactoryMap.Value[uploadMode];
      }
      else
      {
        // Any mode other than DVI and SerialPort leaves the factory null, and that null is cached
        // and returned on later calls too.
        switch (uploadMode)
        {
          case UploadMode.DVI:
            absUploadStrategyFactory = new FastSingleCoefUploadStrategyFactory();
            break;
          case UploadMode.SerialPort:
            absUploadStrategyFactory = new StableSingleCoefUploadStrategyFactory();
            break;
        }
        s_uploadStrategyFactoryMap.Value[uploadMode] = absUploadStrategyFactory;
      }

      return absUploadStrategyFactory;
    }
    #endregion 成员
  }
  #endregion
}
