namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.BrightDarkLineFixStableUploadStrategy
{
    /// <summary>
    /// 亮暗线稳定性上传策略（依据设定而定 加发包模式、传统模式）
    /// </summary>
    internal interface IBrightDarkLineFixStableUploadStrategy:IUploadStrategy
    {
        /// <summary>
        /// 亮暗获取亮暗线校正文件系数上传的基础地址
        /// </summary>
        int GetBrightDarkLineFixUploadCoefsBaseAddr(byte layerIndex = 0);

        /// <summary>
        /// 下发接收状态命令的目标位置
        /// </summary>
        int GetBrightDarkLineFixUploadCoefsReceiveAddr();

        /// <summary>
        /// 设置上传接收或者设置上传接收系数的目标类型
        /// </summary>
        int GetBrightDarkLineFixUploadCoefsSetCoefTypeAddr();
    }
}
