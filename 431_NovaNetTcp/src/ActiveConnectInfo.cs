/*
 * Tracks one peer connection: a command session and, in double-port mode, a separate file-data
 * session. The single-port constructor builds the command receive buffer, plus a scratch buffer
 * and a partial-message store ten times its size. The double-port constructor chains to it,
 * switches the mode, and adds file-info buffers and a file writer. Receive code stashes the
 * incomplete tail of a message with SavePartialDatagram or SavePartialFileInfo, then takes it back
 * with the matching Get call, which also empties the store. Assigning a session property copies
 * its IP, port and socket handle into the fields that the getters, Equals, GetHashCode and Close
 * read.
 */
using System;
using Nova.Net.TcpPeer;
using System.Diagnostics;
using System.Windows.Forms;

namespace Nova.Net.Tcp
{
    /// <summary>
    /// 活动的连接类
    /// </summary>
    public class ActiveConnectInfo
    {
        public enum ExitType
        {
            NormalExit = 0,
            ExceptionExit = 1,
        }//end ExitType enumerate
        public const int FILEINFO_LENGTH = 1024;

        /// <summary>
        /// Starting value of _sockFileId and _cliPortFile; only assigning ClientSessionFile
        /// replaces them.
        /// </summary>
        const int INVALID_ID = 1;           //无效ID，用于检测clientSocket
        /// <summary>
        /// Per-chunk size of the file channel; the file-info scratch buffer is three times this and
        /// the partial file-info store two times this.
        /// </summary>
        int _defaultFileBufferSize;
        /// <summary>
        /// Size of the command receive buffer; DisposeBufferCmd and the partial-command store are
        /// ten times this.
        /// </summary>
        int _defaultCmdBufferSize;

        //如果是双通道模式才有效
        private IFileIO _fileWriter;
        //双通道文件等待接受的文件信息
        private string _fileName;//传输的文件名
        private long _fileLength;//传输的文件长度
        private string _md5;
        private string _fileAddInfo;//传输附加信息
        private long _fileID;
        private ActiveInfoId _id;    //ID,此ID不是活动连接的ID，只与对象相关

        private int _cliPortCmd;    //端口控制命令
        
        /// <summary>
        /// Defaults to whole-file checking with length 0 (see _md5CheckInfo); this class only
        /// stores the object, and callers may replace it whole.
        /// </summary>
        public MD5CheckInfo MD5ChcekInfo
        {
            get { return _md5CheckInfo; }
            set { _md5CheckInfo = value; }
        }

        /// <summary>
        /// ID号
        /// </summary>
        public ActiveInfoId ID
        {
            get { return this._id; }
        }

        /// <summary>
        /// 获得连接Socket指令连接描述字属性
        /// </summary>
        public int SocketFileId
        {
            //非单口模式，返回数据连接描述字
            get { return this._sockFileId; }
        }
        /// <summary>
        /// 客户端指令连接的会话类
        /// </summary>
        public Nova.Net.TcpPeer.Session ClientSessiontCmd
        {
            get { return this._cliSessionCmd; }
            // Only the IP read is wrapped: an exception there is traced and the setter goes on. An
            // exception from SessionPort reaches the caller after _cliSessionCmd has already been
            // replaced.
            set
            {
                this._cliSessionCmd = value;
                WriteTrace("设置_cliSessionCmd成功!");
                try
                {
                    this._cliIp = this._cliSessionCmd.SessionIp;
                }
                catch (Exception ex)
                {
                    WriteTrace(ex.ToString());
                }
                WriteTrace("设置_cliIp成功!");
                this._cliPortCmd = this._cliSessionCmd.SessionPort;
                WriteTrace("设置_cliPortCmd成功!");
        }//end link session of client property
        }
        
        /// <summary>
        /// 客户端数据连接的会话类属性
        /// </summary>
        public Nova.Net.TcpPeer.Session ClientSessionFile
        {
            get { return this._cliSessionFile; }
            // In single-port mode the assignment is ignored, so the file session stays null and
            // SocketFileId keeps INVALID_ID. Otherwise the socket handle, narrowed to int, becomes
            // SocketFileId. The IP read from this session replaces the one taken from the command
            // session.
            set
            {
                //非单口模式，数据才有效
                if (this._portMode == PortModeType.singlePort) return;

                this._cliSessionFile = value;
                this._sockFileId = (int)this._cliSessionFile.ClientSocket.Handle;
                this._cliIp = this._cliSessionFile.SessionIp;
                this._cliPortFile = this._cliSessionFile.SessionPort;
            }//end link session of client property
        }
        /// <summary>
        /// 客户端IP地址属性
        /// </summary>
        public string  ClientIp
        {
            get { return this._cliIp; }
        }
        /// <summary>
        /// 客户端端口号命令属性
        /// </summary>
        public int ClientPortCmd
        {
            get { return this._cliPortCmd; }
        }
        /// <summary>
        /// 客户端端口号数据属性
        /// </summary>
        public int ClientPortFile
        {
            get { return this._cliPortFile; }
        }
        /// <summary>
        /// 端口模式属性
        /// </summary>
        public PortModeType PortMode
        {
            get { return this._portMode; }
        }
        /// <summary>
        /// 激活状态属性
        /// </summary>
        public bool IsActive
        {
            // In double-port mode both flags must be true; with the command flag true and the file
            // flag false, this returns false.
            get {
                //单口模式下只检测指令通道
                if (_portMode == PortModeType.singlePort)
                    return this.bActiveSocketCmd;
                else
                    return this.bActiveSocketCmd && this.bActiveSocketFile; }
        }
        /// <summary>
        /// 命令连接激活状态属性
        /// </summary>
        public bool bActiveSocketCmd
        {
            get { return this._bActiveSocketCmd; }
            set { this._bActiveSocketCmd = value; }
        }
        /// <summary>
        /// 数据连接激活状态属性
        /// </summary>
        public bool bActiveSocketFile
        {
            //非单口模式，才有效
            get
            {
                // Single-port mode reports false whatever was stored, and the setter below drops
                // writes in that mode.
                if (_portMode == PortModeType.singlePort)
                    return false;
                return this._bActiveSocketFile;
            }
            set
            {
                //非单口模式才有效
                if (_portMode == PortModeType.singlePort)
                    return;
                this._bActiveSocketFile = value;
            }
        }

        public IFileIO FileWriter
        {
            get { return _fileWriter; }
        }
        //传输的数据文件
        public string RecvFileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }
        public long RecvFileLength
        {
            get { return _fileLength; }
            set { _fileLength = value; }
        }
        public string MD5
        {
            get { return _md5; }
            set { _md5 = value; }
        }
        public string RecvFileAddInfo
        {
            get { return _fileAddInfo; }
            set { _fileAddInfo = value; }
        }
       

        public byte[] RecvBufferCmd
        {
            get { return _recvBufferCmd; }
            set { _recvBufferCmd = value; }
        }
        public bool IsRecvingFileMode
        {
            get { return _bRecvingFileMode; }
            set 
            { 
                // Every change, including setting the same value again, writes a trace line.
                _bRecvingFileMode = value;
                Trace.WriteLine(Application.ProductName + "ActiveConnectInfo接收文件状态改变" + _bRecvingFileMode);
            }
        }
        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        public int LastRecvFileDataTime
        {
            get { return _lastRecvFileDataTime; }
            set { _lastRecvFileDataTime = value; }
        }
        public long FileID
        {
            get { return _fileID; }
            set { _fileID = value; }
        }
        #region Override Function
        /// <summary>
        /// The hash is the command socket handle narrowed to int, so a command session must be
        /// assigned. Equals compares the same handle first, so equal objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return (int)this._cliSessionCmd.ClientSocket.Handle;
        }//end GetHashCode function
        /// <summary>
        /// 判断两个关闭是否相等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // obj must be an ActiveConnectInfo, or the cast throws. Two infos are equal when their
            // command handles match and their file sessions are either both null or have matching
            // handles. If exactly one file session is null, they differ.
            ActiveConnectInfo info1 = (ActiveConnectInfo)obj;
            //两个类的Socket是否激活
            return ((int)this._cliSessionCmd.ClientSocket.Handle ==
                (int)info1.ClientSessiontCmd.ClientSocket.Handle &&
                (this._cliSessionFile == null || info1.ClientSessionFile == null ?
                this._cliSessionFile == info1.ClientSessionFile :
                (int)this._cliSessionFile.ClientSocket.Handle ==
                (int)info1.ClientSessionFile.ClientSocket.Handle));
        }//end Equals function
        /// <summary>
        /// 格式化成字符串生成函数
        /// </summary>
        /// <returns>格式化后的字符串</returns>
        public override string ToString()
        {
            // For example, id 7 gives "Session:7,IP:" followed by the command session's IP text; a
            // command session must be assigned.
            string resString = String.Format("Session:{0},IP:{1}", this._id, this._cliSessionCmd.SessionIp.ToString());
            return resString;
        }//end ToString function
        #endregion Override Function

        /// <summary>
        /// 双口连接的构造函数
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="defaultCmdBufferSize">命令通道长度</param>
        /// <param name="defaultFileBufferSize">数据通道数据长度</param>
        public ActiveConnectInfo(int id, int defaultCmdBufferSize, int defaultFileBufferSize,IFileIO fileIO)
            :this(id,defaultCmdBufferSize)
        {
            // Runs after the single-port constructor has set the id and command buffers, and
            // overrides the singlePort mode that constructor set.
            this._portMode = PortModeType.doublePort;
            this._defaultFileBufferSize = defaultFileBufferSize;
            _fileWriter = fileIO;
            // With defaultFileBufferSize 4096, the scratch buffer is 12288 bytes and the partial
            // store 8192 bytes. SavePartialFileInfo throws once saved fragments would pass 8192
            // bytes.
            DisposeBufferFileInfo = new byte[_defaultFileBufferSize * 3];
            _partialFileInfo = new byte[_defaultFileBufferSize * 2];
            _partialFileInfoLength = 0;
        }

        //临时buffer
        private PortModeType _portMode = PortModeType.singlePort;   //二个连接是否同时被激活
        private byte[] _recvBufferCmd = null;    //用于实际接收数据的缓冲区
        /// <summary>
        /// Public work area for message parsing, allocated at ten times the command buffer size;
        /// nothing else in this class touches it.
        /// </summary>
        public byte[] DisposeBufferCmd = null;   //用于分析报文及时间消耗的临时缓冲区

        /// <summary>
        /// Holds the tail of an incomplete command message between reads. Its capacity is ten times
        /// the command buffer size, and Array.Copy in SavePartialDatagram throws if the accumulated
        /// length would exceed it.
        /// </summary>
        private byte[] _partialCmd = null;
        private int _partialCmdLength = 0;

        /// <summary>
        /// Stays null in single-port mode, because only the double-port constructor allocates it.
        /// </summary>
        public byte[] DisposeBufferFileInfo = null;

        private byte[] _partialFileInfo = null;
        private int _partialFileInfoLength = 0;
        
        /// <summary>
        /// Nothing assigns this in single-port mode, so SocketFileId then returns INVALID_ID.
        /// </summary>
        private int _sockFileId = INVALID_ID;   //用于文件连接的ID，若是单端口方式则使用Cmd 的ID
        
        private Nova.Net.TcpPeer.Session _cliSessionCmd = null;    //控制连接客户端socket实例指针
        private Nova.Net.TcpPeer.Session _cliSessionFile = null;    //数据连接客户端socket实例指针
        /// <summary>
        /// Holds the IP of whichever session property was assigned last.
        /// </summary>
        private string _cliIp = "";            //两个连接对应的IP相同
        private int _cliPortFile = INVALID_ID;      //数据连接端口号

        private bool _bActiveSocketCmd = false;       //判断客户端命令socket是否活动
        private bool _bActiveSocketFile = false;      //判断客户端数据socket是否活动

        private bool _bRecvingFileMode = false;       //是否处于文件接收状态
        private int _lastRecvFileDataTime = 0;              //若为文件接收状态，需要检测最后文件接收通信的时间，若超时要强行关闭连接
        /// <summary>
        /// Replaced only through the MD5ChcekInfo setter.
        /// </summary>
        MD5CheckInfo _md5CheckInfo = new MD5CheckInfo(MD5CheckMode.WholeFile, 0);//文件校验方式默认为全文件方式，具体长度无关
        /// <summary>
        /// 单口连接的构造函数
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="defaultCmdBufferSize">命令通道长度</param>
        public ActiveConnectInfo(int id, int defaultCmdBufferSize)
        {
            // Also the first step of the double-port constructor, which changes the mode
            // afterwards.
            this._portMode = PortModeType.singlePort;
            this._id = new ActiveInfoId(id);

            this._defaultCmdBufferSize = defaultCmdBufferSize;
            // With defaultCmdBufferSize 1024, the receive buffer is 1024 bytes and both
            // DisposeBufferCmd and _partialCmd are 10240 bytes.
            this._recvBufferCmd = new Byte[this._defaultCmdBufferSize];
            Trace.WriteLine(String.Format("#LD -> ActiveConnectInfo >> defaultCmdBufferSize:{0}",_defaultCmdBufferSize));
            this.DisposeBufferCmd = new Byte[this._defaultCmdBufferSize*10];
            this._partialCmd = new Byte[this._defaultCmdBufferSize*10];

        }

        /// <summary>
        /// 关闭活动连接
        /// </summary>
        public void Close()
        {
            // The writer is closed only in double-port mode with the file channel flagged active.
            // An exception there is only logged, so the sessions below still get closed.
            try
            {
                //文件操作安全关闭
                if (this._portMode == PortModeType.doublePort && this._bActiveSocketFile)
                {
                    this._fileWriter.CloseWriteFile();
                    _bRecvingFileMode = false;
                }
                
            }
            catch (Exception e)
            {
                Debug.WriteLine("Session :" + Application.ProductName + e.Message);
            }

            // The command session is closed unconditionally, so one must have been assigned; the
            // file session is optional.
            this._cliSessionCmd.Close();
            if (this._cliSessionFile != null)
                this._cliSessionFile.Close();
            // Clearing both flags makes IsActive report false from now on.
            this._bActiveSocketCmd = false;
            this._bActiveSocketFile = false;

            //写入日志文件
            Debug.WriteLine("Session :" + Application.ProductName + " 关闭");
        }//end Close
        /// <summary>
        /// 保存截断指令数据报文
        /// </summary>
        /// <param name="residuaryData">保存的剩余数据的起始地址</param>
        /// <param name="offset">接收剩余数据长度的偏移值</param>
        /// <param name="length">剩余报文的长度</param>
        public void SavePartialDatagram(byte[] residuaryData, int offset, int length)
        {
            // Appends rather than replaces: saving 5 bytes and then 3 before GetPartialDatagram
            // leaves 8 bytes stored, in that order.
            Array.Copy(residuaryData, offset, _partialCmd, _partialCmdLength, length);
            _partialCmdLength += length;
        }//end save function

        public int PartialDatagramLength
        {
            get { return _partialCmdLength; }
        }
        /// <summary>
        /// 获取上次收到的一部分指令数据的函数
        /// </summary>
        /// <param name="residuaryData">指令数据</param>
        /// <param name="length">指令数据的长度</param>
        public void GetPartialDatagram(ref byte[] residuaryData, ref int length)
        {
            // Copies the stored bytes to the start of the caller's array and clears the store, so
            // a second call yields length 0. The array must hold at least PartialDatagramLength
            // bytes, and the array reference itself is not replaced.
            if (this._partialCmdLength == 0)
            {
                length = 0;
            }
            else
            {
                Array.Copy(this._partialCmd, 0, residuaryData, 0, this._partialCmdLength);
                length = _partialCmdLength;
                this._partialCmdLength = 0;
            }
        }//end GetPartialDatagram function

        public void SavePartialFileInfo(byte[] residuaryData, int offset, int length)
        {
            // Dropped without notice in single-port mode, where _partialFileInfo was never
            // allocated.
            if (_portMode == PortModeType.singlePort)
                return;
            Array.Copy(residuaryData, offset, _partialFileInfo, _partialFileInfoLength, length);
            _partialFileInfoLength += length;
        }//end save function

        public int PartialFileInfoLength
        {
            get { return _partialFileInfoLength; }
        }
        /// <summary>
        /// 获取上次收到的一部分文件信息数据的函数
        /// </summary>
        /// <param name="residuaryData">文件信息数据</param>
        /// <param name="length">文件信息数据的长度</param>
        public void GetPartialFileInfo(ref byte[] residuaryData, ref int length)
        {
            // Single-port mode always reports an empty store; otherwise this works like
            // GetPartialDatagram, clearing the store after the copy.
            if (_portMode == PortModeType.singlePort || this._partialFileInfoLength == 0)
            {
                length = 0;
            }
            else
            {
                Array.Copy(this._partialFileInfo, 0, residuaryData, 0, this._partialFileInfoLength);
                length = _partialFileInfoLength;
                this._partialFileInfoLength = 0;
            }
        }//end GetPartialFileInfo function


        /// <summary>
        /// Prefixes each trace message with a class tag and the application's product name.
        /// </summary>
        protected void WriteTrace(string info)
        {
            Trace.WriteLine("LW(ActiveConnectInfo)--" + Application.ProductName + ":" + info);
        } 
    }//end ActiveConnectInfo class
}
