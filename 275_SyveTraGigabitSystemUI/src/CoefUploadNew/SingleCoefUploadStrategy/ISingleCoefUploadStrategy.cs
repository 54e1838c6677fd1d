namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

    /// <summary>
    /// 单个修正系数稳定上传策略
    /// </summary>
    internal interface ISingleCoefUploadStrategy
    {
        /// <summary>
        /// 准备写入系数前做一些额外处理
        /// </summary>
        void ExecuteBeforeWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload, 
            ISingleCoefUploadImp uploadTypeImp, 
            ILEDDisplayInfo ledDisplay, 
            System.Collections.Generic.List<ScreenPortAddrInfo> screenPortInfos,
            System.Collections.Generic.List<SelectedAreaCoefs> selectedAreaCoefs);

        /// <summary>
        /// 写入系数后做一些额外处理
        /// </summary>
        void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload,
            ISingleCoefUploadImp uploadTypeImp,
            ILEDDisplayInfo ledDisplay,
            System.Collections.Generic.List<ScreenPortAddrInfo> screenPortInfos);

        /// <summary>
        /// 写入系数后做一些额外处理
        /// </summary>
        void ExecuteAfterWriteCoefsStrategy(BaseSingleCoefUpload singleCoefUpload,
            ISingleCoefUploadImp uploadTypeImp,
            ScanBoardRegionInfo scanBoardRegionInfo);
    }
}
