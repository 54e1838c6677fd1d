namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 上传校正系数播报事件
    /// </summary>
    public class UploadCoefEventArgs
    {
        /// <summary>
        /// 上传校正系数结果
        /// </summary>
        public UploadCoefResType UploadCoefRes { get; set; }
    }
}
