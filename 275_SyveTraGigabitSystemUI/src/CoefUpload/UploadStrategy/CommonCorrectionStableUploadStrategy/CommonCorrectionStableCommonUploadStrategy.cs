/*
 * Stable common-mode strategy for common correction. Its write hooks send nothing and its address
 * getters throw NotSupportedException. It defines a 32-byte coefficient group and converts values
 * with CustomTransform.SoftCoefsToHWCoefs, which CommonCorrectionUploadTypeImp uses whenever the
 * custom type is not SYVOTIX.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.CommonCorrectionStableUploadStrategy
{
    internal class CommonCorrectionStableCommonUploadStrategy : ICommonCorrectionStableUploadStrategy
    {
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
        }
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp.IUploadTypeImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
         }

        public int GetCommonCorrectionUploadCoefsBaseAddr(CustomType customType, byte layerIndex = 0)
        {
            throw new NotSupportedException();
        }

        public int GetCommonCorrectionUploadCoefsReceiveAddr()
        {
            throw new NotSupportedException();
        }

        public int GetCommonCorrectionUploadCoefsSetCoefTypeAddr()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The speed-up strategy returns 16 here, so the group size follows the chosen mode;
        /// customType and layerIndex are ignored.
        /// </summary>
        public int GetCommonCorrectionUploadCoefsSize(CustomType customType, byte layerIndex = 0)
        {
            return 32;
        }

        /// <summary>
        /// customType and layerIndex do not affect the conversion.
        /// </summary>
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte layerIndex = 0)
        {
            byte[] destCoefByt = null;
            CustomTransform.SoftCoefsToHWCoefs(coefArray, out destCoefByt);
            return destCoefByt;
        }
    }
}
