
/*
 * Defines immutable data carriers for site-manager notifications: a site connecting or
 * disconnecting, a site not answering for a file, and file-transfer details. Each class takes all
 * its values in the constructor and exposes them only through getters, so handlers receive exactly
 * what the raiser passed. RecvFileEndEventArgs reuses the session, file name and length fields of
 * TransFileInfoEventArgs through its base constructor and adds the package integrity result.
 */
namespace Nova.SiteManager
{
    //------------------------------------------------------------
    /// <summary>
    /// 站点状态改变事件参数，包含站点ID号信息
    /// </summary>
    public class SiteStatusChangedEventArgs
    {
        //------------------------------------------------------------
        /// <summary>
        /// 发生改变的站点IP
        /// </summary>
        public string SiteIp
        {
            get
            {
                return _ip;
            }
        }


        //------------------------------------------------------------
        /// <summary>
        /// 发生改变的站点ID
        /// </summary>
        public int SiteId
        {
            get
            {
                return _id;
            }
        }

        //------------------------------------------------------------
        /// <summary>
        /// 指示站点是连接还是断开
        /// </summary>
        public bool bConnect
        {
            get
            {
                // True reports the site as connected and false as disconnected, fixed at
                // construction time.
                return _bConnect;
            }
        }

        //------------------------------------------------------------
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="ip">发生改变的站点IP</param>
        /// <param name="id">发生改变的站点id</param>
        /// <param name="bConn">指示站点是连接还是断开</param>
        public SiteStatusChangedEventArgs(string ip, int id, bool bConn)
        {
            // Values are stored without checks, so a null ip or a negative id reaches handlers
            // unchanged.
            _ip = ip;
            _id = id;
            _bConnect = bConn;
        }


        /// <summary>
        /// These fields are assigned only in the constructor; no member of the class writes them
        /// afterwards.
        /// </summary>
        private int _id;
        private bool _bConnect;
        private string _ip;
    }




    //------------------------------------------------------------
    /// <summary>
    /// 站点文件未能接收事件
    /// </summary>
    public class SiteFileNoRespondEventArgs
    {
        //------------------------------------------------------------
        /// <summary>
        /// 对应的站点的ID
        /// </summary>
        public int ID
        {
            // This identifies the site, whereas TransFileInfoEventArgs carries a transfer session
            // number instead.
            get { return _id; }
        }


        //------------------------------------------------------------
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }


        //------------------------------------------------------------
        /// <summary>
        /// 文件长度
        /// </summary>
        public long FileLength
        {
            get { return _fileLength; }
        }

        //------------------------------------------------------------
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="id">对应的站点的ID</param>
        /// <param name="fileName">文件名</param>
        /// <param name="fileLength">文件长度</param>
        public SiteFileNoRespondEventArgs(int id, string fileName, long fileLength)
        {
            // No validation is done, so an empty name or a zero or negative length is kept as
            // passed.
            _id = id;
            _fileName = fileName;
            _fileLength = fileLength;
        }

        /// <summary>
        /// Only the constructor assigns these fields.
        /// </summary>
        private int _id;            //对应的站点ID
        private string _fileName;   //文件名
        private long _fileLength;   //文件长度

    }


    //------------------------------------------------------------
    /// <summary>
    /// 传送文件相关信息事件参数
    /// </summary>
    public class TransFileInfoEventArgs
    {
        //------------------------------------------------------------
        /// <summary>
        /// 返回传送会话号
        /// </summary>
        public int SessionId
        {
            // Identifies the transfer session, not a site; several files may be told apart by this
            // number.
            get { return _sessionId; }
        }

        //------------------------------------------------------------
        /// <summary>
        /// 返回传送文件名
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
        }

        //------------------------------------------------------------
        /// <summary>
        /// 返回传送文件数据包长度
        /// </summary>
        public long FileLength
        {
            // A long holds lengths above int's limit of 2147483647 bytes, such as a 3 GB package.
            get { return _fileLength; }
        }

        //------------------------------------------------------------
        /// <summary>
        /// 构造
        /// </summary> 
        public TransFileInfoEventArgs(int sessionId, string fileName, long fileLength)
        {
            // All three values are copied in as given, with no null or range checks.
            _sessionId = sessionId;
            _fileName = fileName;
            _fileLength = fileLength;
        }

        private int _sessionId;
        private string _fileName;
        private long _fileLength;
    }


    //-------------------------------------
    /// <summary>
    /// 文件接收完毕事件参数（异步）
    /// </summary>
    public class RecvFileEndEventArgs : TransFileInfoEventArgs
    {
        //-------------------------------------------------
        /// <summary>
        /// 文件传输包完整性信息
        /// </summary>
        public PackageIntegralityType PackIntergrality
        {
            // Read-only, set once by the constructor below.
            get { return _packIntegrality; }
        }
        private PackageIntegralityType _packIntegrality;

        /// <summary>
        /// The base constructor runs first and fills session id, file name and length, then this
        /// body stores the integrity value.
        /// </summary>
        public RecvFileEndEventArgs(int sessionId, string fileName, long fileLength, PackageIntegralityType packIntegrality)
            : base(sessionId, fileName, fileLength)
        {
            _packIntegrality = packIntegrality;
        }
    }
}
