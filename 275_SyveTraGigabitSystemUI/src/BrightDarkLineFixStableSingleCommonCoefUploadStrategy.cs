/*
 * Supplies the bright/dark line fix stable upload strategy whose before-write and after-write
 * hooks do nothing. A stable upload that uses it writes its coefficients with no extra sender or
 * scan board commands around the write. Its only work is giving the base address for those
 * coefficients.
 */
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.
    BrightDarkLineFixStableSingleCoefUploadStrategy;

using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.
    BrightDarkLineFixStableSingleCoefUploadStrategy
{
    internal class BrightDarkLineFixStableSingleCommonCoefUploadStrategy : IBrightDarkLineFixStableSingleCoefUploadStrategy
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

        /// <summary>
        /// Gives the base address where bright/dark line fix coefficients are written in this
        /// non-speed-up variant; the result is a constant.
        /// </summary>
        public int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0)
        {
            // 46 × 0x1000000 is 0x2E000000 and the second term is zero, so the address is
            // 0x2E000000 (771,751,936), below the 0x32000000 used by the speed-up variant.
            return 46 * 0x1000000 + 0 * 0x1000000;
        }
    }
}
