/*
 * Hands out one strategy factory per upload mode. Each factory is created on first request and
 * kept in a lazily built static dictionary, so later calls for that mode get the same instance.
 * SerialPort yields the stable factory and DVI the fast one.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy
{
    /// <summary>
    /// 单点校正策略工厂创建器
    /// </summary>
    class SingleCoefUploadStrategyFactoryCreator
    {
        /// <summary>
        /// 校正策略工厂字典
        /// </summary>
        private static readonly System.Lazy<Dictionary<UploadMode, AbstractSingleCoefUploadStrategyFactory>> s_uploadStrategyFactoryMap
            = new System.Lazy<Dictionary<UploadMode, AbstractSingleCoefUploadStrategyFactory>>();

        /// <summary>
        /// 获取工厂方法
        /// </summary>
        /// <param name="uploadMode">上传模式</param>
        /// <returns></returns>
        internal static AbstractSingleCoefUploadStrategyFactory GetFactory(UploadMode uploadMode)
        {
            AbstractSingleCoefUploadStrategyFactory strategyFactory = null;
            if (s_uploadStrategyFactoryMap.Value.ContainsKey(uploadMode))
            {
                strategyFactory = s_uploadStrategyFactoryMap.Value[uploadMode];
            }
            else
            {
                switch (uploadMode)
                {
                    case UploadMode.SerialPort:
                        strategyFactory = new StableSingleCoefUploadStrategyFactory();
                        break;
                    case UploadMode.DVI:
                        strategyFactory = new FastSingleCoefUploadStrategyFactory();
                        break;
                    // Any other mode leaves the factory null, and that null is still cached below.
                    // Each later call for that mode then returns null without reaching this
                    // switch.
                    default:
                        break;
                }
                s_uploadStrategyFactoryMap.Value.Add(uploadMode, strategyFactory);
            }

            return strategyFactory;
        }
    }
}
