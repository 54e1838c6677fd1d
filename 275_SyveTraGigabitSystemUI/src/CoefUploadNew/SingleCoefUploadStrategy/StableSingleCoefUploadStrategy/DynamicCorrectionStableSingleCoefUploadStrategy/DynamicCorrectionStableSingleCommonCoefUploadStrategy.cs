/*
 * Fills the three upload strategy hooks for the dynamic-correction stable common mode. Each hook
 * does nothing except write an error entry to the system log naming itself.
 */
using System.Collections.Generic;
using Nova.Lct.Framework.Common.Log;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.DynamicCorrectionStableSingleCoefUploadStrategy
{
    /// <summary>
    /// 动修稳态校正系数常规单个上传策略
    /// </summary>
    class DynamicCorrectionStableSingleCommonCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp uploadTypeImp, Common.ILEDDisplayInfo ledDisplay, List<Common.ScreenPortAddrInfo> screenPortInfos)
        {
            // This screen-level after-write hook does nothing beyond logging; the screen ports are
            // left as they are.
            SystemLogCtrl.Error("DynamicCorrectionStableSingleCommonCoefUploadStrategy>>ExecuteAfterWriteCoefsStrategy1");
        }

        /// <summary>
        /// The trailing 1 and 2 in the log texts tell the two after-write overloads apart.
        /// </summary>
        public void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp uploadTypeImp, Common.ScanBoardRegionInfo scanBoardRegionInfo)
        {
            SystemLogCtrl.Error("DynamicCorrectionStableSingleCommonCoefUploadStrategy>>ExecuteAfterWriteCoefsStrategy2");
        }

        public void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp uploadTypeImp, Common.ILEDDisplayInfo ledDisplay, List<Common.ScreenPortAddrInfo> screenPortInfos, List<SelectedAreaCoefs> selectedAreaCoefs)
        {
            // No speed-up flag or other preparation is set before writing in this strategy.
            SystemLogCtrl.Error("DynamicCorrectionStableSingleCommonCoefUploadStrategy>>ExecuteBeforeWriteCoefsStrategy");
        }
    }
}
