/*
 * Hands out one cached strategy factory per upload mode: SerialPort gets the stable factory and
 * DVI the fast one.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy
{
    internal class SingleCoefUploadStrategyFactoryCreator
    {
        /// <summary>
        /// The dictionary is created on first access of Value; each entry lives for the whole
        /// process.
        /// </summary>
        private static Lazy<Dictionary<UploadMode, AbstractSingleCoefUploadStrategyFactory>> s_uploadStrategyFactoryMap
            = new Lazy<Dictionary<UploadMode, AbstractSingleCoefUploadStrategyFactory>>();

        internal static AbstractSingleCoefUploadStrategyFactory GetFactory(UploadMode uploadMode)
        {
            AbstractSingleCoefUploadStrategyFactory abstractSingleCoefUploadStrategyFactory = null;            
            // A mode already seen returns its cached factory, so repeated calls share one
            // instance.
            if (s_uploadStrategyFactoryMap.Value.ContainsKey(uploadMode))
            {
                abstractSingleCoefUploadStrategyFactory = s_uploadStrategyFactoryMap.Value[uploadMode];
            }
            else
            {
                switch (uploadMode)
                {
                    case UploadMode.SerialPort:
                        abstractSingleCoefUploadStrategyFactory = new StableSingleCoefUploadStrategyFactory();
                        break;
                    case UploadMode.DVI:
                        abstractSingleCoefUploadStrategyFactory = new FastSingleCoefUploadStrategyFactory();
                        break;
                    // Any other mode leaves the factory null.
                    default:
                        break;
                }
                // The null from an unlisted mode is stored too, so later calls for that mode
                // return null straight from the cache.
                s_uploadStrategyFactoryMap.Value.Add(uploadMode, abstractSingleCoefUploadStrategyFactory);
            }
            return abstractSingleCoefUploadStrategyFactory;
        }

        public SingleCoefUploadStrategyFactoryCreator()
        {
        }
    }
}
