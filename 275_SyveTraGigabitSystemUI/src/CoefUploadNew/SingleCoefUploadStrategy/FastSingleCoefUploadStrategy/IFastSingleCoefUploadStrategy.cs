namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    /// <summary>
    /// 确认帧修正系数快速上传策略
    /// </summary>
    internal interface IFastSingleCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        /// <summary>
        /// 快速写入系数(过渡期)
        /// </summary>
        void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef, 
            SingleCoefUploadImp.ISingleCoefUploadImp singleCoefUploadImp, 
            SingleCoefCompressStrategy.ISingleCoefCompressStrategy singleCoefCompressStrategy);
    }
}
