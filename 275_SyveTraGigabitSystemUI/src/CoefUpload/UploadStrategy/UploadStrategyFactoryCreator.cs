/*
 * Returns one strategy factory per upload mode, creating it on the first request and reusing the
 * cached instance afterwards.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy
{
    /// <summary>
    ///  上传策略工厂创建器
    /// </summary>
    internal class UploadStrategyFactoryCreator
    {
        /// <summary>
        /// Lazy creates the empty dictionary the first time Value is read.
        /// </summary>
        private static Lazy<Dictionary<UploadMode, AbstractUploadStrategyFactory>> _UploadStrategyFactoryMap = new Lazy<Dictionary<UploadMode, AbstractUploadStrategyFactory>>();

        internal static AbstractUploadStrategyFactory GetFactory(UploadMode uploadMode)
        {
            AbstractUploadStrategyFactory factory = null;
            if (_UploadStrategyFactoryMap.Value.ContainsKey(uploadMode))
            {
                factory = _UploadStrategyFactoryMap.Value[uploadMode];
            }
            else
            {
                // Only SerialPort gets a factory. Any other mode stores null, and later calls for
                // that mode return the cached null.
                switch (uploadMode)
                {
                    case UploadMode.SerialPort:
                        factory = new UploadStrategy.StableUploadStrategyFactory();
                        break;
                    default:
                        break;
                }
                _UploadStrategyFactoryMap.Value.Add(uploadMode, factory);
            }
            return factory;
        }
    }
}
