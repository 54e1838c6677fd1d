/*
 * Meets the single-point strategy contract with three empty hooks. An upload using it runs no
 * extra step before or after writing coefficients, either for a whole display or for one scan
 * board.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.LowLumCorrectionStableSingleCoefUploadStrategy
{
    /// <summary>
    /// The stable factory's name pattern reaches this class when the coefficient type text is
    /// LowLumCorrection and the strategy type text is Common.
    /// </summary>
    class LowLumCorrectionStableSingleCommonCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {

        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {

        }

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs)
        {

        }
    }
}
