/*
 * Brackets a common-correction stable upload with sender speed-up commands. Before any coefficient
 * is written, the speed-up flag is set on for the screen ports. After the whole screen is written,
 * the speed-up instruction is sent with false, and nothing is sent between regions.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;


namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.
    CommonCorrectionStableSingleCoefUploadStrategy
{
    /// <summary>
    /// Holds no fields; a port switched on before the write is switched back only if it also
    /// appears in the list passed to the after-write hook.
    /// </summary>
    internal class CommonCorrectionStableSingleSpeedUpCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        /// <see cref="ISingleCoefUploadStrategy.ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload,ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>,List&lt;SelectedAreaCoefs&gt;)"/>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            // Uses SenderSpeedUpFlag, whereas the closing call here and both bright/dark line fix
            // calls use SenderSpeedUpInstruct.
            CorrectionGlobal.SenderSpeedUpFlag(singleCoefUpload.ServerProxy, singleCoefUpload.CommPort, screenPortInfos,
                true);
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload,ISingleCoefUploadImp,ScanBoardRegionInfo)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload,ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
            // Runs once after every region is written, sending false to the given screen ports.
            CorrectionGlobal.SenderSpeedUpInstruct(baseCoefUpload.ServerProxy, baseCoefUpload.CommPort, screenPortInfos,
                false);
        }
    }
}
