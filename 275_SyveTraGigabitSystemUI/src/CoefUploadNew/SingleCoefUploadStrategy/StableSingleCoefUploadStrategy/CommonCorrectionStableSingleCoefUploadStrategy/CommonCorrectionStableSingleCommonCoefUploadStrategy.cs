/*
 * Implements the common-correction stable strategy with three empty hooks. A stable upload that
 * uses it writes coefficients with no extra commands before the write, after each region, or after
 * the whole screen.
 */
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.CommonCorrectionStableSingleCoefUploadStrategy
{
    /// <summary>
    /// Implements ISingleCoefUploadStrategy directly and holds no state; the speed-up class in the
    /// same namespace is the one that sends sender commands around the write.
    /// </summary>
    internal class CommonCorrectionStableSingleCommonCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos)
        {
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ScanBoardRegionInfo)"/>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload baseCoefUpload, ISingleCoefUploadImp uploadTypeImp, ScanBoardRegionInfo scanBoardRegionInfo)
        {
        }

        /// <see cref="ISingleCoefUploadStrategy.ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload, ISingleCoefUploadImp,ILEDDisplayInfo,List&lt;ScreenPortAddrInfo>,List&lt;SelectedAreaCoefs&gt;)"/>
        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, ISingleCoefUploadImp uploadTypeImp, ILEDDisplayInfo ledDisplay, List<ScreenPortAddrInfo> screenPortInfos,
            List<SelectedAreaCoefs> selectedAreaCoefs)
        {
        }
    }
}
