namespace Nova.Resolver
{
    /// <summary>
    /// What every package between a site client and the site server carries: the client (session)
    /// it belongs to, the serial number that pairs a reply with its request, and the data text.
    /// </summary>
    public class Package
    {
        /// <summary>
        /// 客户端(会话)号
        /// </summary>
        public int ClientId { get; set; }

        /// <summary>
        /// 包序号，回复包带回请求包的序号
        /// </summary>
        public int SerialNumber { get; set; }

        /// <summary>
        /// 包数据
        /// </summary>
        public string Data { get; set; }
    }
}
