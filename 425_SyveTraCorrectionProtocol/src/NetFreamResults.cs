namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// 网络帧结果码：通知客户端时发送的结果。
    /// </summary>
    public enum NetFreamResults
    {
        NET_OK = 0,
        NET_ERR,
        NET_TIMEOUT,
        NET_SERVER_WRITE_FILE_ERROR,
        NET_SERVER_READ_FILE_ERROR,
        NET_SERVER_PARAM_INVALID,
        NET_SERVER_PACKAGE_CRC_ERROR,
        NET_COEF_MATCH_ERROR,
        NET_SERVER_ERROR,
        NET_UNKNOWN
    }
}
