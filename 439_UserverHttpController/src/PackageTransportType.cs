namespace UserverHttpController
{
    /// <summary>
    /// 数据报传输类型
    /// </summary>
    public enum PackageTransportType
    {
        /// <summary>
        /// Selects which packets carry a data field in the checksum.
        /// </summary>
        Request = 0,    //通信类型，发送数据报
        Response = 1    //接收数据包
    }
}
