/*
 * Creates single-layer upload objects by upload channel: SerialPort gives a
 * StableSingleCoefUpload, and in the uncached overload DVI gives a FastSingleCoefUpload. The
 * tagged overload keeps one instance per tag and mode in a static map, so callers using the same
 * tag share one object and its state. That overload creates only SerialPort uploads and returns
 * null for any other mode, caching nothing.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUpload
{
    internal class CoefUploadFactory
    {
        private static Lazy<Dictionary<string, BaseSingleLayerCoefUpload>> _coefUploadMap = new Lazy<Dictionary<string, BaseSingleLayerCoefUpload>>();

        /// <summary>
        /// 根据上传通道获取稳定单层上传类
        /// </summary>
        /// <param name="uploadTag">对象区分识别key</param>
        /// <param name="mode">上传通道</param>
        /// <returns></returns>
        internal static BaseSingleLayerCoefUpload GetCoefUpload(string uploadTag, UploadMode mode)
        {
            // Example: tag "A" with SerialPort gives the key "A-SerialPort".
            string key = uploadTag + "-" + mode.ToString();
            BaseSingleLayerCoefUpload bsc = null;
            if (_coefUploadMap.Value.ContainsKey(key))
            {
                bsc = _coefUploadMap.Value[key];
            }
            else
            {
                switch (mode)
                {
                    case UploadMode.SerialPort:
                        bsc = new StableSingleCoefUpload();
                        break;
                    // For DVI or any other mode, nothing is created or cached here and the caller
                    // gets null.
                    case UploadMode.DVI:
                    default:
                        return bsc;
                }
                _coefUploadMap.Value.Add(key, bsc);
            }

            return bsc;
        }

        /// <summary>
        /// Returns a new instance on every call, with no caching; a mode other than these two
        /// yields null.
        /// </summary>
        internal static BaseSingleLayerCoefUpload GetCoefUpload(UploadMode mode)
        {
            BaseSingleLayerCoefUpload bsc = null;
            switch (mode)
            {
                case UploadMode.SerialPort:
                    bsc = new StableSingleCoefUpload();
                    break;
                case UploadMode.DVI:
                    bsc = new FastSingleCoefUpload();
                    break;
            }
            return bsc;
        }
    }
}
