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

        /// <summary>
        /// 随回复发送的文件，无文件时为 null
        /// </summary>
        public string FilePath { get; set; }

        public ReplyPackage(int clientId, int serialNumber, byte res, string data)
            : this(clientId, serialNumber, res, data, null)
        {
        }

        /// <summary>
        /// 带文件的回复
        /// </summary>
        public ReplyPackage(int clientId, int serialNumber, byte res, string data, string filePath)
        {
            ClientId = clientId;
            SerialNumber = serialNumber;
            Res = res;
            Data = data;
            FilePath = filePath;
        }
    }
}
