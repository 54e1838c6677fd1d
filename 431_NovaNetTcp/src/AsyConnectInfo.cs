/*
 * Carries the parameters of an outgoing asynchronous connection request: remote IP, command and
 * file ports, a wait time in seconds, a save path, and the handler to call back. Every value is
 * set once in the constructor and exposed only through getters, so a changed request needs a new
 * instance.
 */
namespace Nova.Net.Tcp
{
    public class AsyConnectInfo
    {
        private string _remoteIP;
        private int _remoteCmdPort;
        private int _remoteFilePort;
        /// <summary>
        /// 等待时间，单位为秒
        /// </summary>
        private int _waitTime;
        /// <summary>
        /// 被动端如果同意被连接之后，将数据保存到的目的路径
        /// </summary>
        private string _saveFilePath;
        /// <summary>
        /// The callback supplied by whoever starts the connection; it is stored and handed out
        /// unchanged.
        /// </summary>
        AsyConnectEventHandler _asyConEveHandler;
        public string RemoteIP
        {
            get { return _remoteIP; }
        }
        public int RemoteCmdPort
        {
            get { return _remoteCmdPort; }
        }
        public int RemoteFilePort
        {
            get { return _remoteFilePort; }
        }
        public int WaitTime
        {
            get { return _waitTime; }
        }
        public string SaveFilePath
        {
            get { return _saveFilePath; }
        }

        public AsyConnectEventHandler AsyConEveHandler
        {
            get { return _asyConEveHandler; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="remoteIP">要连接的对方IP地址</param>
        /// <param name="remoteCmdPort">控制通道要连接的端口号</param>
        /// <param name="remoteFilePort">数据通道要连接的端口号</param>
        /// <param name="waitTime">连接时候等待的时间，等待时间超出则发送连接超时事件</param>
        /// <param name="saveFilePath">被动端如果同意被连接之后，将数据保存到的目的路径，当为""时，则直接进 行连接控制，不进行数据通道的连接</param>
        public AsyConnectInfo(string remoteIP, int remoteCmdPort, int remoteFilePort,
            int waitTime, string saveFilePath, AsyConnectEventHandler asyConEveHandler)
        {
            _remoteIP = remoteIP;
            _remoteCmdPort = remoteCmdPort;
            _remoteFilePort = remoteFilePort;
            _waitTime = waitTime;
            _saveFilePath = saveFilePath;
            // Nothing is validated here; a null handler or an empty IP is kept as given.
            _asyConEveHandler = asyConEveHandler;
        }
    }//end AsyConnectInfo
}
