using System.Text;
using Nova.SILayer.InternalCommon;
using System;

namespace Nova.SILayer.InternalObject
{
    public enum PackageResults : int
    {
        /// <summary>
        /// 没有错误
        /// </summary>
        Ok = 0,
        /// <summary>
        /// 读文件时的错误
        /// </summary>
        FileErr = 1,
        /// <summary>
        /// 读内存时的错误
        /// </summary>
        MemErr = 2,
        /// <summary>
        /// 删除文件错误
        /// </summary>
        FileDeleteErr = 3,
        /// <summary>
        /// 创建目录文件
        /// </summary>
        DirectoryCreateErr = 4,
        /// <summary>
        /// 无效端口
        /// </summary>
        InvalidPort = 5,
        /// <summary>
        /// 解包错误
        /// </summary>
        ParseFailure = 6,
        /// <summary>
        /// 连接断开
        /// </summary>
        MessageDisconnect = 7,
        /// <summary>
        /// 命令执行强制取消
        /// </summary>
        ForceCancel = 8,
        /// <summary>
        /// 发送错误
        /// </summary>
        SendError = 9,
        /// <summary>
        /// 数据解包失败
        /// </summary>
        ParsePackAddrFailure = 10,

        /// <summary>
        /// 失败
        /// </summary>
        Failure = 245,
        /// <summary>
        /// 连接断开
        /// </summary>
        DisConnect = 246,
        /// <summary>
        /// 文件不存在
        /// </summary>
        FileNoExist = 247,
        /// <summary>
        /// 读文件失败
        /// </summary> 
        FileReadFailure = 248,
        /// <summary>
        /// 创建文件失败
        /// </summary>
        FileCreatFailure = 249,
        /// <summary>
        /// 写文件失败
        /// </summary>
        FileWriteFailure = 250,
        /// <summary>
        /// 目标空间不足
        /// </summary>
        DeviceSpaceNoEnough = 251,

        /// <summary>
        /// 取消
        /// </summary>
        Cancel = 253,
        /// <summary>
        /// 取消
        /// </summary>
        CancelWait = 252,
        /// <summary>
        /// 异常
        /// </summary>
        Abort = 254,
        /// <summary>
        /// 超时
        /// </summary>
        TimeOut = 255,

    };

    /// <summary>
    /// 新协议传输包类型
    /// </summary>
    public enum PackageTypes
    {
        /// <summary>
        /// 请求读数据
        /// </summary>
        Read,
        /// <summary>
        /// 请求写数据
        /// </summary>
        Write
    };

    /// <summary>
    /// 新协议传输包请求写数据类型
    /// </summary>
    public enum PackageWriteTypes
    {
        /// <summary>
        /// 写数据
        /// </summary>
        Data,
        /// <summary>
        /// 写文件
        /// </summary>
        File,
        /// <summary>
        /// 写FLASH
        /// </summary>
        MemData
    };

    /// <summary>
    /// 接收到新协议传输包请求
    /// </summary>
    /// <param name="sender">事件源对象</param>
    /// <param name="e">附加新协议传输包</param>
    public delegate void RecvedPackageRequestEventHandler(object sender, RecvedPackageRequestEventArgs e);

    /// <summary>
    /// 通知接收新协议传输包请求开始
    /// </summary>
    /// <param name="sender">事件源对象</param>
    /// <param name="e">附加新协议传输包</param>
    public delegate void BeginPackageRequestEventHandler(object sender, BeginPackageRequestEventArgs e);

    /// <summary>
    /// 通知接收新协议传输包请求结束
    /// </summary>
    /// <param name="sender">事件源对象</param>
    /// <param name="e">附加新协议传输包</param>
    public delegate void CompletePackageRequestEventHandler(object sender, CompletePackageRequestEventArgs e);


    /// <summary>
    /// Text packet built as comma-separated fields in a fixed order. MakePackage and UnPackage must
    /// list the same fields at the same positions, and subclasses append their own fields after
    /// index 14.
    /// </summary>
    public class PackageBase
    {
        /// <summary>
        /// Field separator for the whole packet. Any field that could contain it must be escaped,
        /// which is done for the port name and the tag.
        /// </summary>
        public static char PACKAGE_SEPARATOR = ',';
        public static char DATA_SEPARATOR = '/';
        /// <summary>
        /// Default size of one transfer part. It is a double so the part-count math divides without
        /// integer truncation.
        /// </summary>
        public static double MAX_PART_SIZE = 256;
        /// <summary>
        /// Escapes differ from each other and from the separators, so undoing them in reverse order
        /// restores the original port name.
        /// </summary>
        public static string PACKAGE_SEPARATOR_ESCAPE = "*#*";
        public static string DATA_SEPARATOR_ESCAPE = "#*#";
        protected static System.Random _serialNumRandom = new System.Random();
        /// <summary>
        /// Shared counter for every packet instance; the lock below covers the wrap and the increment.
        /// </summary>
        private static uint SERIALNUM = 0;
        private static object Serialnum_locker = new object();

        protected string _portName = "";
        protected byte _ackCode;
        protected byte _deviceType;
        protected uint _serialNum;
        protected byte _scrAddr;
        protected byte _desAddr;
        protected byte _portAddr;
        protected ushort _scanBoardAddr;
        protected ushort _highAddr;
        protected ushort _lowAddr;
        protected byte _reserved2;
        private double _maxPartSize = MAX_PART_SIZE;
        protected int _partCount = 0;
        protected int _curPartIndex = 0;
        protected PackageTypes _packageType = PackageTypes.Read;
        protected ProtocolMessageResults _messageResult = ProtocolMessageResults.None;
        protected PackageResults _packResult = PackageResults.Ok;
        /// <summary>
        /// Default of 3000 applies only when the parameterless constructor is used; the full
        /// constructor always overwrites it.
        /// </summary>
        protected int _timeout = 3000;
        protected string _tag = "";
        protected object _userToken = null;

        /// <summary>
        /// Field counts of the base request (15) and reply (16). Subclass field indexes are offsets
        /// from these.
        /// </summary>
        protected const int PackageRequestSize = 15;
        protected const int PackageReplySize = 16;

        /// <summary>
        /// 端口名称
        /// </summary>
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        public double MaxPartSize
        {
            get
            {
                return _maxPartSize;
            }
            set
            {
                _maxPartSize = value;
            }

        }

        /// <summary>
        /// 返回码
        /// </summary>
        public byte AckCode
        {
            get { return _ackCode; }
            set { _ackCode = value; }
        }
        /// <summary>
        /// 设备类型
        /// </summary>
        public byte DeviceType
        {
            get { return _deviceType; }
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public uint SerialNum
        {
            get { return _serialNum; }
        }
        /// <summary>
        /// 源地址
        /// </summary>
        public byte ScrAddr
        {
            get { return _scrAddr; }
        }
        /// <summary>
        /// 目的地址
        /// </summary>
        public byte DesAddr
        {
            get { return _desAddr; }
        }
        /// <summary>
        /// 端口地址
        /// </summary>
        public byte PortAddr
        {
            get { return _portAddr; }
        }
        /// <summary>
        /// 扫描板地址
        /// </summary>
        public ushort ScanBoardAddr
        {
            get { return _scanBoardAddr; }
        }
        /// <summary>
        /// 高位数据地址
        /// </summary>
        public ushort HighAddr
        {
            get { return _highAddr; }
        }
        /// <summary>
        /// 地位数据地址
        /// </summary>
        public ushort LowAddr
        {
            get { return _lowAddr; }
        }
        /// <summary>
        /// 保留字节2
        /// </summary>
        public byte Reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }
        /// <summary>
        /// 子包个数
        /// </summary>
        public int PartCount
        {
            get { return _partCount; }
        }
        /// <summary>
        /// 当前包索引
        /// </summary>
        public int CurPartIndex
        {
            get { return _curPartIndex; }
            set { _curPartIndex = value; }
        }
        /// <summary>
        /// 包类型
        /// </summary>
        public PackageTypes PackageType
        {
            get { return _packageType; }
        }
        /// <summary>
        /// 传输包结果
        /// </summary>
        public ProtocolMessageResults MessageResult
        {
            get { return _messageResult; }
            set { _messageResult = value; }
        }
        /// <summary>
        /// 包结果
        /// </summary>
        public PackageResults PackResult
        {
            get { return _packResult; }
            set { _packResult = value; }
        }
        /// <summary>
        /// 请求超时
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
        }
        /// <summary>
        /// 标识
        /// </summary>
        public string Tag
        {
            get { return _tag; }
        }
        /// <summary>
        /// 附加用户标识
        /// </summary>
        public object UserToken
        {
            get { return _userToken; }
            set { _userToken = value; }
        }
        /// <summary>
        /// 接收到通信双方开始传输包时事件
        /// </summary>
        public event BeginPackageRequestEventHandler BeginRequestEvent;
        /// <summary>
        /// 激发通信双方开始传输包时事件
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="args">针对事件的自定义包</param>
        public void OnBeginRequest(object sender, BeginPackageRequestEventArgs args)
        {
            if (BeginRequestEvent != null)
            {
                BeginRequestEvent(sender, args);
            }
        }
        /// <summary>
        /// 接收到通信双方完成传输事件
        /// </summary>
        public event CompletePackageRequestEventHandler CompleteRequestEvent;
        /// <summary>
        /// 激发通信双方完成传输事件
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="args">针对事件的自定义包</param>
        public void OnCompletePackageRequest(object sender, CompletePackageRequestEventArgs args)
        {
            if (CompleteRequestEvent != null)
            {
                CompleteRequestEvent(sender, args);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="ackCode">返回码</param>
        /// <param name="scrAddr">源地址</param>
        /// <param name="desAddr">目标地址</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="highAddr">高位数据地址</param>
        /// <param name="lowAddr">低位数据地址</param>
        /// <param name="packageType">包类型</param>
        /// <param name="reserved2">保留字段1</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识</param>
        /// <param name="messageResult">请求结果</param>
        /// <param name="beginRequestEvent">自定义包开始包指向函数</param>
        /// <param name="completeRequestEvent">自定义包传输完毕包指向函数</param>
        public PackageBase(string portName, byte ackCode, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, PackageTypes packageType, byte reserved2, int timeout,
            string tag, ProtocolMessageResults messageResult,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
        {
            // Wraps the counter back to 0 once it reaches int.MaxValue, so serials stay within the
            // signed int range. The uint is never below 0, so that half of the test is always
            // false. The check runs inside the lock.
            lock (Serialnum_locker)
            {
                if (SERIALNUM >= int.MaxValue || SERIALNUM < 0)
                    SERIALNUM = 0;
                // Post-increment: the first packet gets 0 and the next one gets 1.
                _serialNum = SERIALNUM++;
            }

            _portName = portName;
            _ackCode = ackCode;
            _deviceType = deviceType;
            _scrAddr = scrAddr;
            _desAddr = desAddr;
            _portAddr = portAddr;
            _scanBoardAddr = scanBoardAddr;
            _highAddr = highAddr;
            _lowAddr = lowAddr;
            _reserved2 = reserved2;
            _packageType = packageType;
            _timeout = timeout;
            _tag = tag;
            _messageResult = messageResult;

            // Assignment replaces any handlers already attached; passing null leaves the event
            // empty.
            this.BeginRequestEvent = beginRequestEvent;
            this.CompleteRequestEvent = completeRequestEvent;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageBase()
        {
        }

        /// <summary>
        /// 组包
        /// </summary>
        protected string MakePackage()
        {
            //解析包
            string portNmae = _portName;
            // Data separator is escaped first. Parsing undoes the package escape first, which
            // mirrors this order.
            portNmae = portNmae.Replace(DATA_SEPARATOR.ToString(), DATA_SEPARATOR_ESCAPE);
            portNmae = portNmae.Replace(PACKAGE_SEPARATOR.ToString(), PACKAGE_SEPARATOR_ESCAPE);
            StringBuilder datagram = new StringBuilder(_serialNum.ToString());
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(portNmae);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_deviceType);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_scrAddr);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_desAddr);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_portAddr);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_scanBoardAddr);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_highAddr);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_lowAddr);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_reserved2);
            datagram.Append(PACKAGE_SEPARATOR);
            // Enums are appended by name, such as "Write" or "Ok", and parsed back by name with
            // Enum.Parse.
            datagram.Append(_packageType);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_timeout);
            datagram.Append(PACKAGE_SEPARATOR);
            // Commas in the tag are escaped so later fields keep their positions.
            datagram.Append(_tag.Replace(PACKAGE_SEPARATOR.ToString(), PACKAGE_SEPARATOR_ESCAPE));
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_messageResult);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_packResult);
            return datagram.ToString();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        /// <param name="datagram">数据包</param>
        protected bool UnPackage(string datagram)
        {
            //解析包
            string[] args = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            // Rejects a packet with too few fields, but a bad number or enum name throws from
            // Parse instead of returning false.
            if (args.Length < PackageRequestSize)
                return false;
            _serialNum = uint.Parse(args[0]);
            string portNmae = args[1];
            portNmae = portNmae.Replace(PACKAGE_SEPARATOR_ESCAPE, PACKAGE_SEPARATOR.ToString());
            portNmae = portNmae.Replace(DATA_SEPARATOR_ESCAPE, DATA_SEPARATOR.ToString());
            _portName = portNmae;
            _deviceType = byte.Parse(args[2]);
            _scrAddr = byte.Parse(args[3]);
            _desAddr = byte.Parse(args[4]);
            _portAddr = byte.Parse(args[5]);
            _scanBoardAddr = ushort.Parse(args[6]);
            _highAddr = ushort.Parse(args[7]);
            _lowAddr = ushort.Parse(args[8]);
            _reserved2 = byte.Parse(args[9]);
            _packageType = (PackageTypes)Enum.Parse(typeof(PackageTypes), args[10]);
            _timeout = int.Parse(args[11]);
            _tag = args[12].Replace(PACKAGE_SEPARATOR_ESCAPE, PACKAGE_SEPARATOR.ToString());
            _messageResult = (ProtocolMessageResults)Enum.Parse(typeof(ProtocolMessageResults), args[13]);
            _packResult = (PackageResults)Enum.Parse(typeof(PackageResults), args[14]);
            return true;
        }

        /// <summary>
        /// 生成新协议请求数据包
        /// </summary>
        public virtual string MakePackageRequest()
        {
            //解析包
            return MakePackage();
        }

        /// <summary>
        /// 解析请求数据包
        /// </summary>
        /// <param name="datagram">请求结果</param>
        /// <returns>true，成功；false，失败</returns>
        public virtual bool UnPackageRequest(string datagram)
        {
            return UnPackage(datagram);
        }

        /// <summary>
        /// 生成新协议回复数据包
        /// </summary>
        /// <returns>生成的新协议回复数据包</returns>
        public virtual string MakePackageReply()
        {
            //生成包
            StringBuilder datagram = new StringBuilder(MakePackage());
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_ackCode);
            return datagram.ToString();
        }

        /// <summary>
        /// 解析新协议回复数据包
        /// </summary>
        /// <param name="datagram">回复结果</param>
        /// <returns>true，成功；false，失败</returns>
        public virtual bool UnPackageReply(string datagram)
        {
            string[] args = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (args.Length < PackageReplySize)
                return false;
            if (!UnPackage(datagram))
            {
                return false;
            }
            // The ack code sits right after the 15 request fields, at index 15.
            _ackCode = byte.Parse(args[PackageRequestSize]);
            return true;
        }

        /// <summary>
        /// 拆包
        /// </summary>
        /// <param name="index">第几个分片</param>
        /// <param name="highAddr">高位数据地址</param>
        /// <param name="lowAddr">低位数据地址</param>
        /// <param name="partSize">分片长度</param>
        public virtual bool GetPartInfo(int index, out ushort highAddr, out ushort lowAddr, out int partSize)
        {
            highAddr = 0;
            lowAddr = 0;
            partSize = 0;

            try
            {
                // Joins the two 16-bit halves into one 32-bit address. Example: high 1, low 0x0010
                // gives 0x10010.
                uint srcInneraddr = (((uint)_highAddr) << 16) + _lowAddr;
                // Each part starts at index × MaxPartSize. Example: index 2 with size 256 adds
                // 512. The result wraps silently in uint arithmetic.
                uint desInneraddr = (uint)(srcInneraddr + (index * MaxPartSize));
                highAddr = (ushort)(desInneraddr >> 16);
                lowAddr = (ushort)(desInneraddr);

                // Every part except the last is full size. The last gets the remainder, for
                // example 600 bytes at 256 per part gives 256, 256, 88.
                if (index != _partCount - 1)
                {
                    partSize = (int)MaxPartSize;
                }
                else
                {
                    // Relies on _partCount being set before this call; subclasses do that in their
                    // overrides. With _partCount 0 this branch is never taken.
                    partSize = GetPackageDataLength() - (int)(MaxPartSize * index);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 分片发送完毕
        /// </summary>
        public virtual bool PartSendComplete(int index)
        {
            // An index at or past the part count means all parts are sent. Parts are 0-based, so
            // index == _partCount ends the transfer.
            if (index >= _partCount)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获得数据包长度
        /// </summary>
        public virtual int GetPackageDataLength()
        {
            // The base packet carries no payload. Subclasses override this to report the byte
            // count used for splitting.
            return 0;
        }
    }
}
