/*
 * Wraps a low-luminance coefficient write with speed-up commands. Before writing, it sends the
 * speed-up flag with true to the screen ports. After a whole-display write, it sends the speed-up
 * instruction with false, and the per-scan-board after-hook does nothing.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.LowLumCorrectionStableSingleCoefUploadStrategy
{
    class LowLumCorrectionStableSingleSpeedUpCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        /// <summary>
        /// The server proxy and comm port are read from the uploader passed in; the selected-area
        /// coefficient list is not used here.
        /// </summary>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            CorrectionGlobal.SenderSpeedUpFlag(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos, true);
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {

        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            CorrectionGlobal.SenderSpeedUpInstruct(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos, false);
        }
    }
}
