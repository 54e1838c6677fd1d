/*
 * Wraps a multi-layer bright correction write with speed-up commands. Before writing, it sends the
 * speed-up flag with true to the screen ports. After a whole-display write, it sends the speed-up
 * instruction with false, and the per-scan-board after-hook stays empty.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.MultiLayerBrightCorrectionStableSingleCoefUploadStrategy
{
    class MultiLayerBrightCorrectionStableSingleSpeedUpCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            CorrectionGlobal.SenderSpeedUpFlag(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos, true);
        }

        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {

        }

        /// <summary>
        /// The HTTP uploader's board loop calls only the per-board overload above, which does
        /// nothing here, so that loop never reaches this instruction.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            CorrectionGlobal.SenderSpeedUpInstruct(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos, false);
        }
    }
}
