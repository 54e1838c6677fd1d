namespace Nova.IO.Communication
{
    /// <summary>
    /// 包的传输类型，请求/响应
    /// </summary>
    public enum PackageTransportType
    {
        /// <summary>
        /// 请求
        /// </summary>
        Request,

        /// <summary>
        /// 响应
        /// </summary>
        Response
    }
}
