namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 网络帧结果码：通知客户端时以名称发送。
    /// </summary>
    public enum NetFreamResults
    {
        /// <summary>
        /// 成功
        /// </summary>
        NET_OK = 0,
        Ok = NET_OK,
        Success = NET_OK,
        Succeed = NET_OK,
        NetFrame_Success = NET_OK,

        NET_ERR,
        NET_TIMEOUT,
        NET_SERVER_WRITE_FILE_ERROR,
        NET_SERVER_READ_FILE_ERROR,
        NET_SERVER_PARAM_INVALID,
        NET_SERVER_PACKAGE_CRC_ERROR,
        NET_COEF_MATCH_ERROR,
        NET_SERVER_ERROR,
        NET_UNKNOWN,

        /// <summary>
        /// 失败
        /// </summary>
        Failed,

        /// <summary>
        /// 上传失败
        /// </summary>
        UploadFailed,

        /// <summary>
        /// 通讯错误
        /// </summary>
        CommunicationError,

        /// <summary>
        /// 内部错误
        /// </summary>
        InternalError,

        /// <summary>
        /// 数据丢失
        /// </summary>
        DataAreLost,

        /// <summary>
        /// 超出范围
        /// </summary>
        OutOfRange,

        /// <summary>
        /// 屏体信息错误
        /// </summary>
        ScreenInfoError,

        /// <summary>
        /// 获取屏体信息失败
        /// </summary>
        ScreenInfoFailed,

        /// <summary>
        /// 写系数错误
        /// </summary>
        WriteCoefError,

        /// <summary>
        /// 系数大小错误
        /// </summary>
        CoefSizeError,

        /// <summary>
        /// 开关屏错误
        /// </summary>
        OpenOrCloseScreenError,

        /// <summary>
        /// 发送设备参数错误
        /// </summary>
        SendDeviceParamsError,

        /// <summary>
        /// 发送数据超时
        /// </summary>
        SendDataTimeOut,

        /// <summary>
        /// 设置屏体操作模式失败
        /// </summary>
        SettingScreenOperateModeFailure,

        /// <summary>
        /// 网络帧创建错误
        /// </summary>
        NetFreamCreateError,

        /// <summary>
        /// 上传失败
        /// </summary>
        NetFrame_UpLoad_Faild,

        /// <summary>
        /// 上传索引越界
        /// </summary>
        NetFrame_UpLoad_OutIndex,

        /// <summary>
        /// 上传后刷新失败
        /// </summary>
        NetFrame_UpLoad_RefreshFaild,

        /// <summary>
        /// 按图片绘制出错
        /// </summary>
        NetFrame_UpLoad_DrawErrorByBitmap
    }
}
