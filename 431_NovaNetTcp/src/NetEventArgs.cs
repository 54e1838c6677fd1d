/*
 * Event argument types for the TCP layer. NetEventArgs holds the ActiveConnectInfo that an event
 * concerns and rejects null. Each connection subclass passes its client up through base(client)
 * and adds the payload for one event: a copied command message, announced file details, a receive
 * result, a data-chunk length, an unanswered or cancelled-wait file, or a cancel request.
 * AsyConnectEventArgs instead derives straight from EventArgs and describes the outcome of an
 * outgoing connect by address and ports, because no connection object exists for it.
 */
using System;

namespace Nova.Net.Tcp
{
    /// <summary>
    /// 网络数据接收事件参数
    /// </summary>
    public class NetEventArgs : EventArgs
    {
        private ActiveConnectInfo _client;

        /// <summary>
        /// 网络数据接收事件参数构造函数
        /// </summary>
        /// <param name="client">活动的连接客户端</param>
        public NetEventArgs(ActiveConnectInfo client)
        {
            // The base constructor runs before any subclass constructor body, so a null client
            // throws before any payload is stored.
            if (null == client)
            {
                throw new ArgumentNullException();
            }
            this._client = client;
        }

        /// <summary>
        /// 连接客户端属性
        /// </summary>
        public ActiveConnectInfo Client
        {
            get { return this._client; }
        }//end Client property
    }//end NetEventArgs class

    /// <summary>
    /// 用于接收指令报文事件参数类
    /// </summary>
    public class DatagramEventArgs : NetEventArgs
    {
        private byte[] _datagram = null;

        /// <summary>
        /// 接受指令构造函数
        /// </summary>
        /// <param name="client">活动的连接客户端</param>
        /// <param name="data">数据内容</param>
        /// <param name="offset">数据偏移地址</param>
        /// <param name="length">数据实际有效长度</param>
        public DatagramEventArgs(ActiveConnectInfo client,byte[] data, int offset, int length)
            : base(client)
        {
            // Copies the slice so that later writes to data do not change Datagram. For example,
            // offset 4 and length 10 yield a new 10-byte array holding data[4] through data[13];
            // length 0 yields an empty array.
            this._datagram = new byte[length];
            Array.Copy(data, offset, this._datagram, 0, length);
        }

        /// <summary>
        /// 报文属性
        /// </summary>
        public byte[] Datagram
        {
            get { return this._datagram; }
        }
        /// <summary>
        /// 报文长度属性
        /// </summary>
        public int DatagramLength
        {
            // Returns 0 when the array is null, otherwise its length.
            get { if (this._datagram == null) return 0; else return this._datagram.Length; }
        }
    }//end DatagramEventArgs class

    /// <summary>
    /// 用于文件传输信息事件参数类
    /// </summary>
    public class FileInfoEventArgs : NetEventArgs
    {
        private string _fileName;
        private long _fileLength;
        private string _addedInfo;
        private string _md5;

        /// <summary>
        /// 文件传输信息构造函数
        /// </summary>
        /// <param name="client">活动的连接客户端</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileLength">文件长度</param>
        /// <param name="md5">文件校验码</param>
        /// <param name="addedInfo">文件添加信息</param>
        public FileInfoEventArgs(ActiveConnectInfo client, string fileName, long fileLength,string md5,string addedInfo) :
            base(client)
        {
            this._fileName = fileName;
            this._fileLength = fileLength;
            this._addedInfo = addedInfo;
            this._md5 = md5;                
        }

        /// <summary>
        /// 传输的文件名属性
        /// </summary>
        public string FileName
        {
            // The only property in this class with a setter, so an event handler may replace the
            // name the raiser sees afterwards.
            get { return _fileName; }
            set { _fileName = value; }
        }
        /// <summary>
        /// 传输的文件长度属性
        /// </summary>
        public long FileLength
        {
            get { return this._fileLength; }
        }
        /// <summary>
        /// 传输的文件添加信息属性
        /// </summary>
        public string AddedInfo
        {
            get { return this._addedInfo; }
        }
    }//end FileInfoEventArgs

    /// <summary>
    /// Adds the receive outcome to the file details, reusing FileInfoEventArgs for name, length and
    /// extra info.
    /// </summary>
    public class RecvFileOverEventArgs:FileInfoEventArgs
    {
        private RecvFileResult _res;
        public RecvFileOverEventArgs(ActiveConnectInfo client, string fileName, long fileLength, string md5, string addedInfo, RecvFileResult res)
            : base(client, fileName, fileLength, md5, addedInfo)
        {
            _res = res;
        }
        public RecvFileResult Res
        {
            get { return _res; }
        }
    }
    /// <summary>
    /// 用于文件接收事件参数类
    /// </summary>
    public class FileDataEventArgs : NetEventArgs
    {
        /// <summary>
        /// Length of a single received chunk, not a running total.
        /// </summary>
        private int _dataLength;

        /// <summary>
        /// 文件接收构造函数
        /// </summary>
        /// <param name="client">活动的连接客户端</param>
        /// <param name="dataLength">接收到的数据长度</param>
        public FileDataEventArgs(ActiveConnectInfo client, int dataLength)
            : base(client)
        {
            this._dataLength = dataLength;
        }

        /// <summary>
        /// 接收到的文件数据长度的属性
        /// </summary>
        public int DataLength
        {
            get { return this._dataLength; }
        }
    }//end FileDataEventArgs

    /// <summary>
    /// 文件没有回应的传输信息类
    /// </summary>
    public class FileNoRespondEventArgs : NetEventArgs
    {
        public string FileName
        {
            get { return _fileName; }
        }
        public long FileLength
        {
            get { return _fileLength; }
        }
        /// <summary>
        /// Defaults that the constructor always overwrites; CancelWaitEventArgs reuses them through
        /// its base call.
        /// </summary>
        private string _fileName = "";
        private long _fileLength = 0;
        /// <summary>
        /// 文件传输信息构造函数
        /// </summary>
        /// <param name="client">活动的连接客户端</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileLength">文件长度</param>
        public FileNoRespondEventArgs(ActiveConnectInfo client, string fileName, long fileLength)
            : base(client)
        {
            _fileName = fileName;
            _fileLength = fileLength;
        }
    }
    /// <summary>
    /// 取消进程返回信息类
    /// </summary>
    public class CancelWaitEventArgs : FileNoRespondEventArgs
    {
        /// <summary>
        /// 文件传输信息构造函数
        /// </summary>
        /// <param name="client">活动的连接客户端</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileLength">文件长度</param>
        public CancelWaitEventArgs(ActiveConnectInfo client, string fileName, long fileLength)
            : base(client, fileName, fileLength)
        { }
    }
    /// <summary>
    /// 用于请求取消文件传输信息的参数类
    /// </summary>
    public class FileTranCancelEventArgs : NetEventArgs
    {
        public string FileName
        {
            get { return _fileName; }
        }
        public long FileLength
        {
            get { return _fileLength; }
        }
        public FileTranCancelType CancelType
        {
            get { return _cancelType; }
        }
        public long SerialNum
        {
            get { return _serialNum; }
        }
        private string _fileName = "";
        private long _fileLength = 0;
        /// <summary>
        /// The initializer is always replaced by the constructor's cancelType.
        /// </summary>
        FileTranCancelType _cancelType = FileTranCancelType.CancelAllSend;
        private long _serialNum=0;
        public FileTranCancelEventArgs(ActiveConnectInfo client,long serialNum, string fileName, long fileLength, FileTranCancelType cancelType)
            : base(client)
        {
            _fileName = fileName;
            _serialNum = serialNum;
            _fileLength = fileLength;
            _cancelType = cancelType;
        }
    }
    /// <summary>
    /// Not a NetEventArgs, so it carries no ActiveConnectInfo and no null check; handlers identify
    /// the connection by IP and ports.
    /// </summary>
    public class AsyConnectEventArgs:EventArgs
    {
        private string _remoteIP;
        private int _remoteCmdPort;
        private int _remoteFilePort;
        private AsyConnectRes _asyConnectResult;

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
        public AsyConnectRes AsyConnectResult
        {
            get { return _asyConnectResult; }
        }

        public AsyConnectEventArgs(string remoteIP, int remoteCmdPort, int remoteFilePort,
            AsyConnectRes AsyConnectResult)
        {
            _remoteIP = remoteIP;
            _remoteCmdPort = remoteCmdPort;
            _remoteFilePort = remoteFilePort;
            _asyConnectResult = AsyConnectResult;
        }
    }//end AsyConnectEventArgs class
}
