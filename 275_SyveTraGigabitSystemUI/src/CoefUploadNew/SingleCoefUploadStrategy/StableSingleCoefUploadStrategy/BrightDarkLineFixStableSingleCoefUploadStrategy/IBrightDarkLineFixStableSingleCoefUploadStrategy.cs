namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy
{
    /// <summary>
    /// 亮暗线修正系数策略
    /// </summary>
    internal interface IBrightDarkLineFixStableSingleCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        /// <summary>
        /// 获取亮暗线修正系数上传基地址
        /// </summary>
        int GetBrightDarkLineFixUploadCoefsBaseAddr( byte nowUploadIndexForCompsite = 0);
    }
}
