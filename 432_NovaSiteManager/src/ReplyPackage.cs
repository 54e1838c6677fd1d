using Nova.Resolver;

namespace Nova.SiteManager
{
    /// <summary>
    /// 回复包：带回请求的客户端号和序号，以及结果码和数据。
    /// </summary>
    public class ReplyPackage : Package
    {
        /// <summary>
        /// 结果码，0 为成功
        /// </summary>
        public byte Res { get; set; }

        public ReplyPackage(int clientId, int serialNumber, byte res, string data)
        {
            ClientId = clientId;
            SerialNumber = serialNumber;
            Res = res;
            Data = data;
        }
    }
}
