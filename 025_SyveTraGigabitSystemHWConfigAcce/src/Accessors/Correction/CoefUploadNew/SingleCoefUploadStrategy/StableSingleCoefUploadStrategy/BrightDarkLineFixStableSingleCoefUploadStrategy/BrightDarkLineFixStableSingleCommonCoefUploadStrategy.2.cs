/*
 * Common variant of the bright/dark-line-fix stable upload strategy. All three hooks are empty, so
 * the only thing it adds is a fixed base address for coefficient writes.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy
{
    internal class BrightDarkLineFixStableSingleCommonCoefUploadStrategy : IBrightDarkLineFixStableSingleCoefUploadStrategy
    {
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay,
            List<ScreenPortAddrInfo> screenPortInfos)
        {
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp,
            ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay,
            List<ScreenPortAddrInfo> screenPortInfos)
        {
        }

        /// <summary>
        /// The argument is ignored, so every composite index gets the same address: 46 &lt;&lt; 24
        /// = 0x2E000000.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0)
        {
            return 46 << 24;
        }
    }
}
