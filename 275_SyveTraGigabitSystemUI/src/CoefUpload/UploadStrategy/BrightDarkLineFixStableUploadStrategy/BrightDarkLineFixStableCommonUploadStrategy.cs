/*
 * Stable common-mode strategy for bright/dark-line fix coefficients. Its write hooks send no
 * commands, and it supplies only the coefficient base address.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.BrightDarkLineFixStableUploadStrategy
{
    internal class BrightDarkLineFixStableCommonUploadStrategy : IBrightDarkLineFixStableUploadStrategy
    {

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
        }
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleLayerCoefUpload baseCoefUpload, UploadTypeImp.IUploadTypeImp uploadTypeImp, List<ScreenPortAddrInfo> screenPortInfos)
        {
          ;
        }

        /// <summary>
        /// Returns the same address for every layerIndex.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte layerIndex = 0)
        {
            return 0x2E000000;
        }

        /// <summary>
        /// Common mode sends no receive or coefficient-type commands, so it has no address for
        /// them. Asking for this one throws NotSupportedException, as does asking for the set-type
        /// address below.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsReceiveAddr()
        {
            throw new NotSupportedException();
        }

        public int GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr()
        {
            throw new NotSupportedException();
        }
    }
}
