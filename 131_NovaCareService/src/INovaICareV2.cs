namespace Nova.Care.Service
{
    /// <summary>
    /// Upload operations for the remote monitoring service; each returns whether the upload
    /// succeeded.
    /// </summary>
    public interface INovaICareV2
    {
        /// <summary>
        /// 上传屏幕信息 
        /// </summary>
        bool UpDataScreenInfo(ScreenInfoUpLoadRequest request);

        /// <summary>
        /// 上传模组信息
        /// </summary>
        bool UploadModule(ModuleUploadRequest request);

        /// <summary>
        /// 上传组合屏信息
        /// </summary>
        bool UploadCombinScreen(NovaCareCombinScreenRequest request);
    }
}
