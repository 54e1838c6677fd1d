/*
 * Builds and parses a comma-separated text format for device communication packages. PackageBase
 * writes 15 header fields in a fixed order; a reply adds the control byte, and read packages
 * append the expected length and read type, then data bytes or a file name. Each override calls
 * its base first and then reads or writes fields at fixed indices after the base's fields, so the
 * layouts must stay in step. PackageRequestCombination joins several requests with '|' and '^'
 * type prefixes and rebuilds typed objects on receipt. GetPartInfo and PartSendComplete split a
 * transfer into MaxPartSize chunks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Nova.IO.Port;

namespace Nova.Message.Common
{
    /// <summary>
    /// 接收到数据包事件响应代理
    /// </summary>
    /// <param name="args">事件参数</param>    
    public delegate void ReceivedPackageRequestEventHandler(object sender, RecvedPackageRequestEventArgs args);
    /// <summary>
    /// Holds the package an event is about; the Begin and Complete subclasses add no data and only
    /// give each event its own argument type.
    /// </summary>
    public class RecvedPackageRequestEventArgs
    {
        PackageBase _request;
        /// <summary>
        /// 接受到的请求数据包
        /// </summary>
        public PackageBase Request
        {
            get { return _request; }
        }
        /// <summary>
        /// 接收到数据包事件所用参数
        /// </summary>
        /// <param name="request">接受到的请求数据包</param>
        public RecvedPackageRequestEventArgs(PackageBase request)
        {
            _request = request;
        }
    }
    /// <summary>
    /// 请求发送数据包事件响应代理
    /// </summary>
    /// <param name="args">事件参数</param> 
    public delegate void BeginPackageRequestEventHandler(object sender, BeginPackageRequestEventArgs args);
    public class BeginPackageRequestEventArgs : RecvedPackageRequestEventArgs
    {
        /// <summary>
        /// 请求发送数据包事件所用参数
        /// </summary>
        /// <param name="request">接受到的请求数据包</param>
        public BeginPackageRequestEventArgs(PackageBase request)
            : base(request)
        {
        }
    }
    /// <summary>
    /// 完成发送数据包事件响应代理
    /// </summary>
    /// <param name="args">事件参数</param> 
    public delegate void CompletePackageRequestEventHandler(object sender, CompletePackageRequestEventArgs args);
    public class CompletePackageRequestEventArgs : RecvedPackageRequestEventArgs
    {
        /// <summary>
        /// 完成数据包发送事件所用参数
        /// </summary>
        /// <param name="request">该数据包通讯发送事件的结果</param>
        public CompletePackageRequestEventArgs(PackageBase request)
            : base(request)
        {
        }
    }

    /// <summary>
    /// Base package: header fields, the static serial counter, string serialization and the chunk
    /// arithmetic that read packages build on. Fields are set either by the full constructor or by
    /// parsing a string into an instance made with the parameterless constructor.
    /// </summary>
    public class PackageBase
    {
        /// <summary>
        /// 封包分隔符
        /// </summary>
        public static char PACKAGE_SEPARATOR = ',';
        /// <summary>
        /// 数据间分隔符
        /// </summary>
        public static char DATA_SEPARATOR = '/';
        /// <summary>
        /// 数据包最大长度
        /// </summary>
        public static double MAX_PART_SIZE = 256;
        /// <summary>
        /// Replacement text for a ',' inside the port name, so the name stays one field after
        /// splitting on PACKAGE_SEPARATOR.
        /// </summary>
        public static string PACKAGE_SEPARATOR_ESCAPE = "*#*";
        /// <summary>
        /// Replacement text for a '/' inside the port name; see MakePackage for the escaping order.
        /// </summary>
        public static string DATA_SEPARATOR_ESCAPE = "#*#";

        // 请求数据包片段数
        protected const int PackageRequestSize = 15;
        // 应答数据包片段数
        protected const int PackageReplySize = 16;

        protected static Random _serialNumRandom = new Random();

        /// <summary>
        /// 属于本机的完整数据包名，只有进程需要使用才赋值，其他时候为空
        /// </summary>
        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }
        /// <summary>
        /// Empty by default; MakePackage escapes it only when it is not null or empty.
        /// </summary>
        protected string _portName = "";
        /// <summary>
        /// Static, so one counter is shared by every instance of PackageBase and all derived
        /// classes in the process.
        /// </summary>
        private static uint SERIALNUM = 0; //当前下发数据包数量，起范围循环序号作用
        private static object Serialnum_locker = new object();

        /// <summary>
        /// Each instance copies the static MAX_PART_SIZE when constructed, so changing the static
        /// later affects only packages built afterwards.
        /// </summary>
        private Double _maxPartSize = MAX_PART_SIZE;
        /// <summary>
        /// 分包传输时的包大小
        /// </summary>
        public double MaxPartSize
        {
            get { return _maxPartSize; }
            set { _maxPartSize = value; }
        }
        // 控制字节
        protected byte _ackCode;
        /// <summary>
        /// 控制字节
        /// </summary>
        public byte AckCode
        {
            get { return _ackCode; }
            set { _ackCode = value; }
        }
        // 设备类型
        protected byte _deviceType; 
        /// <summary>
        /// 设备类型
        /// </summary>
        public byte DeviceType
        {
            get { return _deviceType; }
        }
        // 序列号
        protected uint _serialNum;  
        /// <summary>
        /// 序列号
        /// </summary>
        public uint SerialNum
        {
            get { return _serialNum; }
        }
        /// <summary>
        /// 源地址，
        /// </summary>
        protected byte _scrAddr;
        public byte ScrAddr
        {
            get { return _scrAddr; }
        }

        /// <summary>
        /// 目标地址，PC主机为 0 ；
        /// </summary>
        protected byte _desAddr; //目标地址，为0表示主机
        public byte DesAddr
        {
            get { return _desAddr; }
        }
        /// <summary>
        /// 端口号，使用时置0
        /// </summary>
        protected byte _portAddr; //端口号，使用时置0
        public byte PortAddr
        {
            get { return _portAddr; }
        }
        /// <summary>
        /// 扫描板地址
        /// </summary>
        protected ushort _scanBoardAddr; //扫描板地址；
        public ushort ScanBoardAddr
        {
            get { return _scanBoardAddr; }
        }
        /// <summary>
        /// 高地址
        /// </summary>
        protected ushort _highAddr;
        public ushort HighAddr
        {
            get { return _highAddr; }
        }
        /// <summary>
        /// 低地址
        /// </summary>
        protected ushort _lowAddr; //读取内存或文件的地址（拼接）： 高16位+低16位；
        public ushort LowAddr
        {
            get { return _lowAddr; }
        }
        /// <summary>
        /// 保留
        /// </summary>
        protected byte _reserved2;
        public byte Reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }
        /// <summary>
        /// 传送块个数
        /// </summary>
        protected int _partCount;
        /// <summary>
        /// Stays 0 in PackageBase; read packages compute it in GetPartInfo and PartSendComplete
        /// from the expected reply length.
        /// </summary>
        public int PartCount
        {
            get { return _partCount; }
        }
        /// <summary>
        /// 传送块当前序号
        /// </summary>
        protected int _curPartIndex; //256个字节数据为一块，要一块一块儿的发送；若待发送数据小于256个则只有一块，序号为零。
        public int CurPartIndex
        {
            get { return _curPartIndex; }
            set { _curPartIndex = value; }
        }
        // 发送数据包的类型
        protected PackTypes _packageType;
        public PackTypes PackageType
        {
            get { return _packageType; }
        }
        // 串口通讯状态
        protected CommResults _commResult = CommResults.CRC_SUCCESSFUL;
        /// <summary>
        /// 串口通讯状态
        /// </summary>
        public CommResults CommResult
        {
            get { return _commResult; }
            set { _commResult = value; }
        }
        // 数据包处理结果
        protected PackageResults _packResult;
        /// <summary>
        /// 数据包处理结果
        /// </summary>
        public PackageResults PackResult
        {
            get { return _packResult; }
            set { _packResult = value; }
        }
        // 读写数据包超时时间
        protected int _timeout = 3000;
        /// <summary>
        /// 读写数据包超时时间
        /// </summary>
        public int Timeout
        {
            get { return _timeout; }
        }
        /// <summary>
        /// Written into the package text as is, without escaping, so a ',' inside the tag would
        /// shift every later field index.
        /// </summary>
        protected string _tag = "";
        /// <summary>
        /// 发送命令字符串
        /// </summary>
        public string Tag
        {
            get { return _tag; }
        }
        /// <summary>
        /// 用户唯一标识
        /// </summary>
        protected object _userToken; //用户标识
        public object UserToken
        {
            get { return _userToken; }
            set { _userToken = value; }
        }
        /// <summary>
        /// 开始通信数据包事件
        /// </summary>
        public event BeginPackageRequestEventHandler BeginRequestEvent;

        /// <summary>
        ///  引发开始通信事件 
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="args">开始通信事件参数</param>
        public void OnBeginRequest(object sender, BeginPackageRequestEventArgs args)
        {
            // With no subscriber attached nothing happens.
            if (BeginRequestEvent != null)
                BeginRequestEvent(sender, args);
        }
        /// <summary>
        /// 通信完成数据包事件
        /// </summary>
        public event CompletePackageRequestEventHandler CompleteRequestEvent;

        /// <summary>
        ///  引发通信完成事件 
        /// </summary>
        /// <param name="sender">事件发送方</param>
        /// <param name="args">通信完成事件参数</param>
        public void OnCompletePackageRequest(object sender, CompletePackageRequestEventArgs args)
        {
            // Same pattern as OnBeginRequest: without subscribers the call does nothing.
            if (CompleteRequestEvent != null)
                CompleteRequestEvent(sender, args);
        }
        /// <summary>
        /// 基础通信数据包
        /// </summary>
        /// <param name="portName">本机上的该数据包通讯端口名，只有进程需要使用才赋值，其他时候为空</param>
        /// <param name="ackCode">控制字节</param>
        /// <param name="scrAddr">源地址</param>
        /// <param name="desAddr">目的地址</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="portAddr">端口号</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="highAddr">高位地址</param>
        /// <param name="lowAddr">低位地址</param>
        /// <param name="reserved2">保留字节</param>
        /// <param name="packageType">数据包类型</param>
        /// <param name="timeout">接收包超时时间</param>
        /// <param name="tag">命令标示</param>
        public PackageBase(string portName,byte ackCode,byte scrAddr,byte desAddr,byte deviceType,byte portAddr,ushort scanBoardAddr,ushort highAddr,ushort lowAddr,PackTypes packageType,
                            byte reserved2, int timeout, string tag, CommResults result,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent)
        {
            // The counter restarts at 0 once it reaches int.MaxValue (2147483647), so serial
            // numbers repeat over a long run.
            // Read and increment happen under one lock so that concurrent constructors get
            // distinct values.
            lock(Serialnum_locker)
            {
                if (SERIALNUM >= int.MaxValue || SERIALNUM < 0)
                    SERIALNUM = 0;
                // Post-increment: this instance takes the current value and the next constructor
                // gets one more, so the first package built in the process gets 0.
                _serialNum = SERIALNUM++;
            }
            
            // Every argument is stored as given; the constructor does no range or null checks.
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
            
            //各类标志
            _timeout = timeout;
            _tag = tag;
           
            _commResult = result;

            // Assignment replaces any handlers on this new instance; passing null leaves the event
            // without subscribers.
            BeginRequestEvent = beginRequestEvent;
            CompleteRequestEvent = completeRequestEvent;
        }
        /// <summary>
        /// Leaves the serial number at 0 and the other fields at their defaults; UnPackage and the
        /// combination parser fill such instances from a string.
        /// </summary>
        public PackageBase()
        {
        }
        /// <summary>
        /// 根据各类参数组合数据包，封装string型数据通信包
        /// </summary>
        protected string MakePackage()
        {
            //要过滤掉 PACKAGE_SEPARATOR 和 DATA_SEPARATOR
            string portName = _portName;
            // '/' is escaped before ',' so neither escape sequence is rewritten by the other step;
            // UnPackage undoes them in reverse order.
            if (!string.IsNullOrEmpty(portName))
            {
                portName = portName.Replace(DATA_SEPARATOR.ToString(), DATA_SEPARATOR_ESCAPE);
                portName = portName.Replace(PACKAGE_SEPARATOR.ToString(), PACKAGE_SEPARATOR_ESCAPE);
            }            
            // Field order and indices: 0 serial, 1 port name, 2 device type, 3 source, 4
            // destination, 5 port address, 6 scan board, 7 high address, 8 low address, 9
            // reserved, 10 package type, 11 timeout, 12 tag, 13 comm result, 14 package result.
            // The numbered comments count separators, so 14 separators give the 15 fields of
            // PackageRequestSize.
            StringBuilder sb = new StringBuilder(_serialNum.ToString());
            sb.Append(PACKAGE_SEPARATOR);//1
            sb.Append(portName);
            sb.Append(PACKAGE_SEPARATOR);//2 

            sb.Append(_deviceType);
            sb.Append(PACKAGE_SEPARATOR); //3
            sb.Append(_scrAddr);
            sb.Append(PACKAGE_SEPARATOR); //4
            sb.Append(_desAddr);
            sb.Append(PACKAGE_SEPARATOR);//5

            sb.Append(_portAddr);
            sb.Append(PACKAGE_SEPARATOR); //6

            sb.Append(_scanBoardAddr);
            sb.Append(PACKAGE_SEPARATOR); //7

            sb.Append(_highAddr);
            sb.Append(PACKAGE_SEPARATOR);//8

            sb.Append(_lowAddr);
            sb.Append(PACKAGE_SEPARATOR);//9

            sb.Append(_reserved2);
            sb.Append(PACKAGE_SEPARATOR);//10

            // Enum values are appended by name through ToString and read back with Enum.Parse, so
            // sender and receiver must share the same member names.
            sb.Append(_packageType);
            sb.Append(PACKAGE_SEPARATOR);//11

            sb.Append(_timeout);
            sb.Append(PACKAGE_SEPARATOR);//12

            sb.Append(_tag);
            sb.Append(PACKAGE_SEPARATOR);//13

            sb.Append(_commResult);
            sb.Append(PACKAGE_SEPARATOR);//14

            // No trailing separator; derived classes append one before their own fields.
            sb.Append(_packResult);
            
            return sb.ToString();
        }
        /// <summary>
        /// 根据string型数据通信包，拆封处理各类参数
        /// </summary>
        /// <param name="datagram">要处理的数据包</param>
        protected bool UnPackage(string datagram)
        {
            // Splitting on ',' only works because the port name was escaped; any other field
            // holding a ',' would produce extra pieces.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            // 若分割后片段数较少，则数据包有误
            // 预期应为 PackageRequestSize 个片段
            if (strPackage.Length < PackageRequestSize)
                return false;

            // Parse throws FormatException or OverflowException on bad text instead of returning
            // false; only a short piece count gives false. Pieces past index 14 are ignored here,
            // which lets derived formats reuse this method on longer strings.
            _serialNum = uint.Parse(strPackage[0]);

            string portName =strPackage[1];
            // Reverses the escaping done in MakePackage, ',' first and then '/'.
            portName=portName.Replace(PACKAGE_SEPARATOR_ESCAPE,PACKAGE_SEPARATOR.ToString());
            portName=portName.Replace(DATA_SEPARATOR_ESCAPE,DATA_SEPARATOR.ToString());
            _portName = portName;

            _deviceType = byte.Parse(strPackage[2]);
            _scrAddr = byte.Parse(strPackage[3]);
            _desAddr = byte.Parse(strPackage[4]);

            _portAddr = byte.Parse(strPackage[5]);
            _scanBoardAddr = ushort.Parse(strPackage[6]);
            _highAddr = ushort.Parse(strPackage[7]);
            _lowAddr = ushort.Parse(strPackage[8]);

            _reserved2 = byte.Parse(strPackage[9]);

            // Enum.Parse accepts a member name or a numeric string and throws on an unknown name.
            _packageType = (PackTypes)Enum.Parse(typeof(PackTypes), strPackage[10]);

            _timeout = int.Parse(strPackage[11]);

            _tag = strPackage[12];

            _commResult = (CommResults)Enum.Parse(typeof(CommResults), strPackage[13]);
            _packResult = (PackageResults)Enum.Parse(typeof(PackageResults), strPackage[14]);

            return true;
        }
        /// <summary>
        /// 数据包序列化——请求数据包
        /// </summary>
        /// <returns></returns>
        public virtual string MakePackageRequest()
        {
            // Plain requests use the bare 15-field header; derived classes override this to append
            // their fields.
            return MakePackage();
        }

        /// <summary>
        /// 数据包反序列化——请求数据包
        /// </summary>
        /// <param name="datagram"></param>
        public virtual bool UnPackageRequest(string datagram)
        {
            return  UnPackage(datagram);
        }

        /// <summary>
        /// 数据包序列化——应答数据包
        /// </summary>
        /// <returns></returns>
        public virtual string MakePackageReply()
        {
            // Reply layout is the 15 header fields plus the control byte at index 15, giving the
            // 16 pieces of PackageReplySize.
            StringBuilder sb = new StringBuilder(MakePackage());
            sb.Append(PACKAGE_SEPARATOR);
            sb.Append(_ackCode);
            return sb.ToString();
        }

        /// <summary>
        /// 数据包反序列化——应答数据包
        /// </summary>
        /// <param name="datagram"></param>
        public virtual bool UnPackageReply(string datagram)
        {
            // Pieces are counted first so that a short string returns false before any field is
            // parsed.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            //若分割后片段数较少，则数据包有误
            //预期应为 PackageReplySize 个片段
            if (strPackage.Length < PackageReplySize)
                return false;

            // The whole string is parsed again through UnPackage, which reads only indices 0 to
            // 14.
            if (!UnPackage(datagram))
                return false;

            // The control byte sits right after the header; byte.Parse throws on text outside 0 to
            // 255.
            _ackCode = byte.Parse(strPackage[15]);

            return true;
        }
        /// <summary>
        /// 获得该数据包各块的高位低位地址和数据长度
        /// </summary>
        /// <param name="index">传送块序号</param>
        /// <param name="highAddr">高位地址</param>
        /// <param name="lowAddr">低位地址</param>
        /// <param name="partSize">传送块数据长度</param>
        /// <returns></returns>
        public virtual bool GetPartInfo(int index, out ushort highAddr, out ushort lowAddr, out int partSize)
        {
            // Outputs start at 0 so every return path, including failure, leaves them assigned.
            highAddr = 0;
            lowAddr = 0;
            partSize = 0;
            try
            {
                // Joins the two 16-bit halves into one 32-bit start address and moves it forward
                // by whole parts. Example: high 1, low 65280 with 256-byte parts gives 130816 for
                // index 0 and 131072 for index 1, which splits back into high 2, low 0. The index
                // times part size is a double, and the sum is cast back to uint.
                uint uAddr = (uint)((uint)((_highAddr << 16) + _lowAddr) + index * _maxPartSize);

                // 得到当前待发数据包的高低位值
                highAddr = (ushort)(uAddr >> 16);
                // The cast keeps the lower 16 bits as the low address.
                lowAddr = (ushort)uAddr;   

                // 得到数据包的数据长度字节数
                if (index != _partCount-1){
                    // Every part before the last is a full MaxPartSize.
                    partSize = (int)_maxPartSize;
                }
                else {
                    // The last part carries the remainder. Example: 600 bytes in 256-byte parts
                    // gives partCount 3, and index 2 gets 600 - 512 = 88. In PackageBase itself
                    // partCount is 0, so no index matches partCount - 1 and every part reports the
                    // full size.
                    partSize = GetPackageDataLength() - (int)(_maxPartSize * index);
                }
            }
            catch{
                // An exception from the computation or from an overridden GetPackageDataLength
                // returns false; outputs set before the throw keep their values.
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断为该传送块序号后的数据包是否发送完毕
        /// </summary>
        /// <param name="index">传送块序号</param>
        /// <returns>无数据包返回true</returns>
        public virtual bool PartSendComplete(int index)
        {
            // With partCount 0 any index of 0 or more counts as complete.
            if (index >= _partCount)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 得到数据包的长度
        /// </summary>
        /// <returns></returns>
        public virtual int GetPackageDataLength()
        {
            // The base package carries no payload; read packages return their expected reply
            // length.
            return 0;
        }

    }

    /// <summary>
    /// 通讯数据包封装——组合处理
    /// 在这里管理组合通讯的数据包类型
    /// 
    /// 根据传入的各个数据包，通过标识，将各数据包统一封装到一个string里。
    /// 接受时，根据标识，分拆传入的数据包，进行分析、处理，置对应返回值。
    /// </summary>
    public class PackageRequestCombination
    {
        //定义组合包目前可以含有的指令类型
        public enum CMBPackeTypes
        {
            /// <summary>
            /// These member names are written into the combined string and parsed back by name, so
            /// both sides must use identical names.
            /// </summary>
            writeData = 0,
            writeFile,
            writeMemData,
            ReadData,
            ReadFile,
            ReadMemData
        };
        //定义数据包分隔符
        public static char CMBPACKAGE_SEPARATOR = '|';
        //每个数据包内部类型包
        public static char TYPE_SEPARATOR = '^';
        //类型包格式为: TypePacket + TYPE_SEPARATOR + DataPacket
        //组合包格式为: TypePacket + TYPE_SEPARATOR + DataPacket + CMBPACKAGE_SEPARATOR +
        //              TypePacket + TYPE_SEPARATOR + DataPacket + ...

        /// <summary>
        /// 数据包列表
        /// </summary>
        List<PackageBase> _packageList = new List<PackageBase>();
        /// <summary>
        /// 数据包列表
        /// </summary>
        public List<PackageBase> PackageList
        {
            // The setter accepts null; MakeCombinationPackageRequest returns false for a null or
            // empty list.
            set { _packageList = value; }
            get { return _packageList; }
        }
        /// <summary>
        /// 构造函数, 默认函数
        /// </summary>
        public PackageRequestCombination()
        {
        }

        /// <summary>
        /// 组合处理数据包——请求数据包
        /// </summary>
        /// <returns></returns>
        public virtual bool MakeCombinationPackageRequest(out string datagram)
        {
            // Every false return resets datagram to empty, so callers never get a partial combined
            // string.
            datagram = "";
            if (_packageList == null || _packageList.Count == 0)
            {
                return false;
            }
            PackageBase pack = new PackageBase();
            // Carried across loop iterations: a package whose subtype matches no case, or whose
            // type is neither read nor write, is labelled with the previous package's type (or
            // ReadData for the first).
            CMBPackeTypes CMBType = CMBPackeTypes.ReadData;
            for (int nI = 0; nI < _packageList.Count; nI++)
            {                
                pack = _packageList[nI];
                // The cast assumes any package marked write is a PackageRequestWrite; another type
                // throws InvalidCastException, which this method does not catch.
                if (_packageList[nI].PackageType == PackTypes.write)
                {
                    switch (((PackageRequestWrite) pack).WriteType)
                    {
                        case WriteTypes.data:
                            // Reassigning through the cast changes no object; it only throws if
                            // the package is not of that class.
                            pack = (PackageRequestWriteData)pack;
                            CMBType = CMBPackeTypes.writeData;
                            //检查数据长度是不是合法
                            if (((PackageRequestWriteData)pack).DataLength < 0)
                            {
                                // A negative data length rejects the whole combination, not just
                                // this package.
                                datagram = "";
                                return false;
                            }
                            break;
                        case WriteTypes.file:
                            pack = (PackageRequestWriteFile)pack;
                            CMBType = CMBPackeTypes.writeFile;
                            //检查文件是否存在及是否为空
                            if (!File.Exists(((PackageRequestWriteFile)pack).FileNameWithPath))
                            {
                                // A missing file rejects the whole combination.
                                datagram = "";
                                return false;
                            }
                            FileInfo fi = new FileInfo(((PackageRequestWriteFile)pack).FileNameWithPath);
                            // An empty file is rejected as well, so a file write always carries at
                            // least one byte.
                            if (fi.Length == 0)
                            {
                                datagram = "";
                                return false;
                            }
                            break;
                        case WriteTypes.memData:
                            CMBType = CMBPackeTypes.writeMemData;
                            pack = (PackageRequestWriteMemData)pack;
                            // Same rule as plain data: a negative valid length fails the whole
                            // combination.
                            if (((PackageRequestWriteMemData)pack).ValidDataLength < 0)
                            {
                                datagram = "";
                                return false;
                            }
                            break;
                    }
                }
                else if (pack.PackageType == PackTypes.read)
                {
                    // Same cast assumption as for writes: a package marked read must be a
                    // PackageRequestRead.
                    switch (((PackageRequestRead)pack).ReadType)
                    {
                        case ReadTypes.data:
                            pack = (PackageRequestReadData)pack;
                            CMBType = CMBPackeTypes.ReadData;
                            break;
                        case ReadTypes.file:
                            pack = (PackageRequestReadFile)pack;
                            CMBType = CMBPackeTypes.ReadFile;
                            break;
                        case ReadTypes.memData:
                            pack = (PackageRequestReadMemData)pack;
                            CMBType = CMBPackeTypes.ReadMemData;
                            break;
                    }
                    //读的时候要检查要读的数据长度
                    if (((PackageRequestRead)pack).ReplyDataLength <= 0)
                    {
                        // Any read type needs a positive expected length; 0 or less rejects the
                        // whole combination.
                        datagram = "";
                        return false;
                    }
                }
                //进行各个数据包的连接
                if (nI == 0)
                {
                    // The first element has no leading '|'. Example result: "writeData^<request
                    // text>|ReadFile^<request text>".
                    datagram = CMBType + TYPE_SEPARATOR.ToString() + pack.MakePackageRequest();
                }
                else
                {
                    // Each further element is preceded by '|'; the request text itself must not
                    // contain '|' or '^', or parsing splits it in the wrong place.
                    datagram = datagram + CMBPACKAGE_SEPARATOR +  CMBType + TYPE_SEPARATOR + pack.MakePackageRequest();
                }
            }
            // True only after every package passed its checks and was appended.
            return true;
        }

        /// <summary>
        /// 组合处理数据包——请求数据包
        /// </summary>
        /// <returns></returns>
        public virtual bool UnCombinationPackageRequest(string datagram)
        {
            // The list is replaced at once, so on a false return it keeps the packages parsed
            // before the failing one.
            _packageList = new List<PackageBase>();
            // An empty datagram yields one empty piece, which fails the two-part test below, so
            // the result is true with an empty list.
            string[] strAllPackage = datagram.Split(CMBPACKAGE_SEPARATOR);
            foreach (string strAPackage in strAllPackage)
            {
                // A piece with no '^' or with more than one stops the loop, and the method still
                // returns true with the packages parsed so far.
                string[] strPackage = strAPackage.Split(TYPE_SEPARATOR);
                // 若分割后片段数较少，则数据包有误
                // 预期应为 2 个片段
                if (strPackage.Length != 2)
                    break;

                // An unknown type name makes Enum.Parse throw; it is not turned into false.
                CMBPackeTypes pType = (CMBPackeTypes)Enum.Parse(typeof(CMBPackeTypes), strPackage[0]);                
                // Replaced in the switch for each defined member, so every parsed type gets its
                // own class.
                PackageBase pack = new PackageBase();

                switch(pType)
                {
                    case CMBPackeTypes.ReadData:
                        pack = new PackageRequestReadData();
                        break;
                    case CMBPackeTypes.ReadFile:
                        pack = new PackageRequestReadFile();
                        break;
                    case CMBPackeTypes.ReadMemData:
                        pack = new PackageRequestReadMemData();
                        break;
                    case CMBPackeTypes.writeData:
                        pack = new PackageRequestWriteData();
                        break;
                    case CMBPackeTypes.writeFile:
                        pack = new PackageRequestWriteFile();
                        break;
                    case CMBPackeTypes.writeMemData:
                        pack = new PackageRequestWriteMemData();
                        break;
                }  
                // The virtual call runs the chosen class's own UnPackageRequest, so each type
                // reads its extra fields.
                if (!pack.UnPackageRequest(strPackage[1]))
                    return false;
                // Order of the list follows the order of pieces in the string.
                _packageList.Add(pack);
            }
            return true;
        }
    }

    /// <summary>
    /// 通讯读数据包封装：包括 数据 文件 内存读数据
    /// </summary>
    public class PackageRequestRead : PackageBase
    {
        // PackageRequestRead
        protected const int PackageRequestReadSize = 2;
        /// <summary>
        /// Two extra fields for both request and reply: the expected length and the read type.
        /// </summary>
        protected const int PackageReplyReadSize = 2;

        // 预期应收到的数据包长度
        protected int _replyDataLength;
        /// <summary>
        /// 预期应收到的数据包长度
        /// </summary>
        public int ReplyDataLength { get { return _replyDataLength; } }

        /// <summary>
        /// 读数据包的类型
        /// </summary>
        protected ReadTypes _readType;
        /// <summary>
        /// 读数据的类型
        /// </summary>
        public ReadTypes ReadType { get { return _readType; } }
        /// <summary>
        /// 请求数据包构造函数
        /// 包的类型是read
        /// </summary>
        /// <param name="portName"> 通讯端口号，不需要可取默认值“COM1”，大数据传输时使用，PC主机使用</param>
        /// <param name="scrAddr"> PC主机地址，不需要可取默认值0，PC主机使用</param>
        /// <param name="desAddr"> 接收卡内部地址，0代表主机，目前PC主机数据目的地址只能是0</param>
        /// <param name="deviceType">用来封装设备类型，0为PC主机</param>
        /// <param name="portAddr">端口号 一般不需要，不要定义，为0</param>
        /// <param name="scanBoardAddr">扫描板 ，关键数据，要和低位地址结合使用，接收卡起始地址为0，FPGA起始地址为-1 </param>
        /// <param name="highAddr">高位地址 关键数据，要和低位地址结合使用</param>
        /// <param name="lowAddr">低位地址 关键数据，要和低位地址结合使用</param>
        /// <param name="reserved2">保留，不用</param>
        /// <param name="timeout">接收包超时时间</param>
        /// <param name="tag">命令标示，现在主要定义为各种通讯命令字，格式不需要统一</param>
        /// <param name="result">串口通讯状态</param>
        ///<param name="replyDataLength">预期应收到的数据包长度</param>
        ///<param name="readType">读数据类型</param>
        public PackageRequestRead(string portName,byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, 
            byte reserved2, int timeout, string tag, CommResults result, int replyDataLength, ReadTypes readType,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent)
            : base(portName, 0, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, PackTypes.read, 
            reserved2, timeout, tag, result, beginRequestEvent, completeRequestEvent)
        {
            // The control byte is passed as 0 and the package type as read, so callers of this
            // constructor cannot choose them.
            _replyDataLength = replyDataLength;

            _readType = readType;
        }
        
        /// <summary>
        /// Used by the combination parser; fields are filled later by UnPackageRequest.
        /// </summary>
        public PackageRequestRead()
        {
        }
        /// <summary>
        /// 数据包序列化
        /// </summary>
        /// <returns></returns>
        public override string MakePackageRequest()
        {
            // Read request layout: 15 header fields, then expected length at index 15 and read
            // type at index 16.
            StringBuilder sb = new StringBuilder(base.MakePackageRequest());
            sb.Append(PACKAGE_SEPARATOR);//16

            sb.Append(_replyDataLength);
            sb.Append(PACKAGE_SEPARATOR);//17

            sb.Append(_readType);
            return sb.ToString();
        }

        /// <summary>
        /// 数据包反序列化
        /// </summary>
        /// <param name="datagram"></param>
        public override bool UnPackageRequest(string datagram)
        {
            // Needs 17 pieces (15 header plus 2) before anything is parsed.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            //若分割后片段数较少，则数据包有误
            //预期应为 PackageRequestSize + PackageRequestReadSize 个片段
            if (strPackage.Length < PackageRequestSize+PackageRequestReadSize)
                return false;

            // Base parsing covers indices 0 to 14; this class then reads 15 and 16.
            if (!base.UnPackageRequest(datagram))
                return false;

            // int.Parse throws on bad text instead of returning false.
            _replyDataLength = int.Parse(strPackage[15]);

            _readType = (ReadTypes)Enum.Parse(typeof(ReadTypes), strPackage[16]);

            return true;
        }

        /// <summary>
        /// 数据包序列化
        /// </summary>
        /// <returns></returns>
        public override string MakePackageReply()
        {
            // Read reply layout: 16 reply fields (header and control byte), then expected length
            // at index 16 and read type at index 17.
            StringBuilder sb = new StringBuilder(base.MakePackageReply());
            sb.Append(PACKAGE_SEPARATOR);//18

            sb.Append(_replyDataLength);
            sb.Append(PACKAGE_SEPARATOR);//19

            sb.Append(_readType);
            return sb.ToString();
        }

        /// <summary>
        /// 数据包反序列化
        /// </summary>
        /// <param name="datagram"></param>
        public override bool UnPackageReply(string datagram)
        {
            // The sum works out to 15 + 2 + 16 - 15 = 18 pieces, the 16 reply fields plus the 2
            // read fields.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            //若分割后片段数较少，则数据包有误
            //预期应为至少 PackageReplySize + PackageReplyReadSize 个片段
            if (strPackage.Length < PackageRequestSize + PackageReplyReadSize + 
                PackageReplySize - PackageRequestSize)
                return false;

            if (!base.UnPackageReply(datagram))
                return false;

            // Index 16 is the first piece after the control byte.
            _replyDataLength = int.Parse(strPackage[PackageReplySize]);

            _readType = (ReadTypes)Enum.Parse(typeof(ReadTypes), strPackage[PackageReplySize + 1]);

            return true;
        }
        /// <summary>
        /// 得到接收包的长度
        /// </summary>
        /// <returns></returns>
        public override int GetPackageDataLength()
        {
            // GetPartInfo in PackageBase uses this value to size the last part.
            return  _replyDataLength;
        }
        /// <summary>
        /// 计算传送块数后得到该块的高位低位地址和数据长度
        /// </summary>
        /// <param name="index">传送块序号</param>
        /// <param name="highAddr">高位地址</param>
        /// <param name="lowAddr">低位地址</param>
        /// <param name="partSize">传送块数据长度</param>
        /// <returns></returns>
        public override bool GetPartInfo(int index, out ushort highAddr, out ushort lowAddr,out int partSize)
        {
            //得到传送块数            
            if (_replyDataLength % MaxPartSize == 0)
            {
                // Exact multiple: 512 bytes in 256-byte parts gives 2 parts.
                _partCount = (int)(_replyDataLength / MaxPartSize);
            }
            else
            {
                // Adding 0.5 and rounding away from zero yields the ceiling for any non-multiple.
                // Example: 600 / 256 = 2.34375, plus 0.5 is 2.84375, rounded to 3 parts; 300 / 256
                // gives 1.671875, rounded to 2.
                _partCount = (int)Math.Round((_replyDataLength / MaxPartSize) + 0.5, MidpointRounding.AwayFromZero);
            }

            // partCount is recomputed on each call before the base arithmetic, so a changed
            // MaxPartSize takes effect immediately.
            return base.GetPartInfo(index, out highAddr, out lowAddr, out partSize);
        }

        /// <summary>
        /// Computes partCount only while it is still 0, so a count already set by GetPartInfo is
        /// reused.
        /// </summary>
        public override bool PartSendComplete(int index)
        {
            // With an expected length of 0 the count stays 0 and every index reports complete.
            if (_partCount == 0)
            {
                if (_replyDataLength % MaxPartSize == 0)
                {
                    _partCount = (int)(_replyDataLength / MaxPartSize);
                }
                else
                {
                    _partCount = (int)Math.Round((_replyDataLength / MaxPartSize) + 0.5, MidpointRounding.AwayFromZero);
                }
            }

            return base.PartSendComplete(index);
        }
    }
    /// <summary>
    /// 基于通讯数据包封装函数，封装读数据的数据包（读取数据）
    /// </summary>
    public class PackageRequestReadData : PackageRequestRead
    {
        /// <summary>
        /// Null until DataLength is raised above its current value or a reply with data is parsed.
        /// </summary>
        protected byte[] _data;
        /// <summary>
        /// 接收数据，用户通过此变量取接收到的数据
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
        }

        // 待接收的数据字节长度
        protected int _dataLength;
        public int DataLength
        {
            get { return _dataLength; }
            set
            {
                // The buffer only grows; setting a smaller length keeps the larger array and just
                // lowers the count that serialization uses.
                if (value > _dataLength)
                {
                    // A new array replaces the old one, so earlier contents are lost whenever the
                    // length grows.
                    _data = new byte[value];
                }
                _dataLength = value;
            }
        }
        // PackageRequestReadData
        protected const int PackageRequestReadDataSize = 0;
        /// <summary>
        /// Reply adds the data length and the data list; requests add nothing beyond the read
        /// fields.
        /// </summary>
        protected const int PackageReplyReadDataSize = 2;

        /// <summary>
        /// 请求数据包构造函数
        /// 包的类型是read
        /// 数据类型是 data(读内存)
        /// </summary>
        /// <param name="portName"> 通讯口号，PC主机使用，不需要取0 </param>
        /// <param name="scrAddr"> 源地址，发送端发送时不需要使用，接受端收到后得到源地址</param>
        /// <param name="desAddr"> 目的地址使用时，取接收卡的接口板地址，0代表主机</param>
        /// <param name="deviceType"> PC主机 取0</param>
        /// <param name="portAddr"> 端口号程序员不用管，为0</param>
        ///<param name="scanBoardAddr"> 扫描板 ，关键数据，要和低位地址结合使用，接收卡起始地址为0，FPGA起始地址为-1 </param>
        ///<param name="highAddr"> 高位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="lowAddr"> 低位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="reserved2"> 保留1位程序员不用管，为0</param>
        ///<param name="timeout"> 接收包超时时间</param>
        /// <param name="tag">命令标示，现在主要定义为各种通讯命令字，格式不需要统一</param>
        /// <param name="result">串口通讯状态</param>
        ///<param name="replyDataLength"> 预期应收到的数据包长度</param>
        public PackageRequestReadData(string portName, byte scrAddr, byte desAddr, byte deviceType,byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2,int timeout,string tag,CommResults result,int replyDataLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent)
            : base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, 
            reserved2,timeout,tag,result,replyDataLength, ReadTypes.data,
            beginRequestEvent, completeRequestEvent)
        {            
        }

        /// <summary>
        /// 请求数据包构造函数
        /// 包的类型是read
        /// 数据类型是 data(读内存)
        /// </summary>
        /// <param name="portName"> 通讯口号，PC主机使用，不需要取0 </param>
        /// <param name="scrAddr"> 源地址，发送端发送时不需要使用，接受端收到后得到源地址</param>
        /// <param name="desAddr"> 目的地址使用时，取接收卡的接口板地址，0代表主机</param>
        /// <param name="deviceType"> PC主机 取0</param>
        /// <param name="portAddr"> 端口号程序员不用管，为0</param>
        ///<param name="scanBoardAddr"> 扫描板 ，关键数据，要和低位地址结合使用，接收卡起始地址为0，FPGA起始地址为-1 </param>
        ///<param name="highAddr"> 高位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="lowAddr"> 低位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="reserved2"> 保留1位程序员不用管，为0</param>
        ///<param name="timeout"> 接收包超时时间</param>
        /// <param name="tag">命令标示，现在主要定义为各种通讯命令字，格式不需要统一</param>
        ///<param name="replyDataLength"> 预期应收到的数据包长度</param>
        public PackageRequestReadData(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent)
            : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, timeout, 
            tag,  CommResults.CRC_SUCCESSFUL, replyDataLength,
            beginRequestEvent, completeRequestEvent)
        {
        }
        
        /// <summary>
        /// Used by the combination parser and by receivers that fill fields from a string.
        /// </summary>
        public PackageRequestReadData()
        {
        }

        /// <summary>
        /// 数据包序列化
        /// </summary>
        /// <returns></returns>
        public override string MakePackageRequest()
        {
            // No data fields in a request, so the read request format is used unchanged.
            return base.MakePackageRequest();
        }

        /// <summary>
        /// 数据包反序列化
        /// </summary>
        /// <param name="datagram"></param>
        public override bool UnPackageRequest(string datagram)
        {
            // Parses the same 17 pieces as PackageRequestRead.
            return base.UnPackageRequest(datagram);
        }
        
        /// <summary>
        /// 数据包序列化
        /// </summary>
        /// <returns></returns>
        public override string MakePackageReply()
        {
            StringBuilder datasb = null;
            base.MakePackageReply();
            // With length 0 the builder stays null, and appending null adds nothing, so the reply
            // ends with an empty data field after the last ','.
            if (_dataLength != 0)
            {
                // Bytes are written as decimal numbers joined by '/'. Example: data {1, 2, 255}
                // with length 3 gives "1/2/255".
                datasb = new StringBuilder(_data[0].ToString());

                // The loop runs to DataLength, not to the array length, so _data must hold at
                // least DataLength bytes.
                for (int i = 1; i < _dataLength; i++)
                {
                    datasb.Append(DATA_SEPARATOR);
                    datasb.Append(_data[i]);
                }
            }

            // Layout: the 18 read-reply fields, then the data length at index 18 and the
            // '/'-joined bytes at index 19.
            StringBuilder sb = new StringBuilder(base.MakePackageReply());
            sb.Append(PACKAGE_SEPARATOR);

            // Example tail for three bytes: ",3,1/2/255".
            sb.Append(_dataLength);
            sb.Append(PACKAGE_SEPARATOR);

            sb.Append(datasb);

            return sb.ToString();
        }

        /// <summary>
        /// 数据包反序列化
        /// </summary>
        /// <param name="datagram"></param>
        public override bool UnPackageReply(string datagram)
        {
            // Pieces are checked against 16 + 2 + 0 = 18 before the base parse.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            //若分割后片段数较少，则数据包有误
            //预期应为至少 PackageReplySize + PackageReplyReadSize + PackageReplyReadDataSize 个片段
            if (strPackage.Length < PackageReplySize + PackageReplyReadSize + PackageReplyReadDataSize)
                return false;

            // The base reads indices 0 to 17, including the expected length and read type.
            if (!base.UnPackageReply(datagram))
                return false;

            // Index 16 + 2 = 18 holds the declared byte count; int.Parse throws on bad text.
            _dataLength = int.Parse(strPackage[PackageReplySize + PackageReplyReadSize]);
            
            // A non-zero declared length must equal the number of DATA_SEPARATOR-separated
            // values, otherwise the method returns false.
            string[] datagramOfData = strPackage[PackageReplySize + PackageReplyReadSize + 1].Split(DATA_SEPARATOR);

            //检验
            if (_dataLength != 0 && datagramOfData.Length != _dataLength)
                return false;

            // A declared length of 0 skips the count check and ignores the data field's content.
            if (_dataLength == 0)
            {
                // Zero length sets the buffer to null, not to an empty array.
                _data = null;
            }
            else
            {
                // A fresh array of exactly the declared size, regardless of any earlier buffer.
                _data = new byte[_dataLength];
                for (int i = 0; i < _dataLength; i++)
                {
                    // byte.Parse throws on text outside 0 to 255 instead of returning false.
                    _data[i] = byte.Parse(datagramOfData[i]);
                }
            }

            return true;
        }

    }
    /// <summary>
    /// 通讯数据包封装类;
    /// 文件读取类型数据包类;
    /// </summary>
	public class PackageRequestReadFile:PackageRequestRead
	{
        /// <summary>
        /// Defaults to empty; written unescaped into the package text, so the name must not contain
        /// ','.
        /// </summary>
        private string _fileNameWithPath = "";
        /// <summary>
        /// 通讯数据包中的文件名称
        /// </summary>
        public string FileNameWithPath
        {
            get {return _fileNameWithPath; }
            set { _fileNameWithPath = value; }
        }
        // PackageRequestReadFile
        protected const int PackageRequestReadFileSize = 1;
        /// <summary>
        /// One extra field, the file name, for both request and reply; the request check also uses
        /// this constant.
        /// </summary>
        protected const int PackageReplyReadFileSize = 1;

        /// <summary>
        /// 请求数据包构造函数
        /// 数据类型是 file(读文件)
        /// </summary>
        /// <param name="portName"> 通讯口号，PC主机使用，不需要取0 </param>
        /// <param name="scrAddr"> 源地址，发送端发送时不需要使用，接受端收到后得到源地址</param>
        /// <param name="desAddr"> 目的地址使用时，取接收卡的接口板地址，0代表主机</param>
        /// <param name="deviceType"> PC主机 取0</param>
        /// <param name="portAddr"> 端口号程序员不用管，为0</param>
        ///<param name="scanBoardAddr"> 扫描板 ，关键数据，要和低位地址结合使用，接收卡起始地址为0，FPGA起始地址为-1 </param>
        ///<param name="highAddr"> 高位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="lowAddr"> 低位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="reserved2"> 保留1位程序员不用管，为0</param>
        ///<param name="timeout"> 接收包超时时间</param>
        /// <param name="tag">命令标示，现在主要定义为各种通讯命令字，格式不需要统一</param>
        /// <param name="result">结果</param>
        ///<param name="replyDataLength"> 预期应收到的数据包长度</param>
        ///<param name="fileNameWithPath"> 存储本地的文件名</param>
        public PackageRequestReadFile(string portName, byte scrAddr, byte desAddr, byte deviceType,byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, CommResults result, int replyDataLength, string fileNameWithPath,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) :
            base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, 
            reserved2, timeout, tag, result, replyDataLength, ReadTypes.file,
            beginRequestEvent, completeRequestEvent)
        {
            // The file name is the only field this class adds to a read package.
            _fileNameWithPath = fileNameWithPath;
        }

        /// <summary>
        /// 请求数据包构造函数
        /// 包的类型是read
        /// 数据类型是 file(读文件)
        /// </summary>
        /// <param name="portName"> 通讯口号，PC主机使用，不需要取0 </param>
        /// <param name="scrAddr"> 源地址，发送端发送时不需要使用，接受端收到后得到源地址</param>
        /// <param name="desAddr"> 目的地址使用时，取接收卡的接口板地址，0代表主机</param>
        /// <param name="deviceType"> PC主机 取0</param>
        /// <param name="portAddr"> 端口号程序员不用管，为0</param>
        ///<param name="scanBoardAddr"> 扫描板 ，关键数据，要和低位地址结合使用，接收卡起始地址为0，FPGA起始地址为-1 </param>
        ///<param name="highAddr"> 高位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="lowAddr"> 低位地址 关键数据，要和低位地址结合使用</param>
        ///<param name="reserved2"> 保留1位程序员不用管，为0</param>
        ///<param name="timeout"> 接收包超时时间</param>
        /// <param name="tag">命令标示，现在主要定义为各种通讯命令字，格式不需要统一</param>
        ///<param name="replyDataLength"> 预期应收到的数据包长度</param>
        ///<param name="fileNameWithPath"> 存储本地的文件名</param>
        public PackageRequestReadFile(string portName, byte scrAddr, byte desAddr, byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, int replyDataLength, string fileNameWithPath,
            BeginPackageRequestEventHandler beginRequestEvent, CompletePackageRequestEventHandler completeRequestEvent) :
            this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, 
            timeout, tag, CommResults.CRC_SUCCESSFUL, replyDataLength, fileNameWithPath,
            beginRequestEvent, completeRequestEvent)
        {
        }
        
        /// <summary>
        /// Used by the combination parser; the file name is filled by UnPackageRequest.
        /// </summary>
        public PackageRequestReadFile()
        {
        }
        /// <summary>
        /// 数据包序列化
        /// </summary>
        /// <returns></returns>
        public override string MakePackageRequest()
        {
            // Request layout: the 17 read-request fields, then the file name at index 17.
            StringBuilder sb = new StringBuilder(base.MakePackageRequest());

            sb.Append(PACKAGE_SEPARATOR);

            sb.Append(_fileNameWithPath);
            return sb.ToString();
        }

        /// <summary>
        /// 数据包反序列化
        /// </summary>
        /// <param name="datagram"></param>
        public override bool UnPackageRequest(string datagram)
        {
            // Needs 15 + 2 + 1 = 18 pieces before parsing.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            //若分割后片段数较少，则数据包有误
            //预期应为 PackageRequestSize + PackageRequestReadSize + 1 个片段
            if (strPackage.Length < PackageRequestSize + PackageRequestReadSize 
                + PackageReplyReadFileSize)
                return false;

            if (!base.UnPackageRequest(datagram))
                return false;

            // Index 17; a ',' inside the name would leave only its first part here.
            _fileNameWithPath = strPackage[PackageRequestSize + PackageRequestReadSize];

            return true;
        }

        /// <summary>
        /// 数据包序列化
        /// </summary>
        /// <returns></returns>
        public override string MakePackageReply()
        {
            // Reply layout: the 18 read-reply fields, then the file name at index 18.
            StringBuilder sb = new StringBuilder(base.MakePackageReply());
            
            sb.Append(PACKAGE_SEPARATOR);

            sb.Append(_fileNameWithPath);

            return sb.ToString();
        }

        /// <summary>
        /// 数据包反序列化
        /// </summary>
        /// <param name="datagram"></param>
        public override bool UnPackageReply(string datagram)
        {
            // Needs 16 + 2 + 1 = 19 pieces before parsing.
            string[] strPackage = datagram.Split(PACKAGE_SEPARATOR);

            //若分割后片段数较少，则数据包有误
            //预期应为 PackageReplySize + PackageReplyReadSize + 1 个片段
            if (strPackage.Length < PackageReplySize + PackageReplyReadSize + PackageReplyReadFileSize)
                return false;

            if (!base.UnPackageReply(datagram))
                return false;

            // Index 18, the piece right after the read type.
            _fileNameWithPath = strPackage[PackageReplySize + PackageReplyReadSize];

            return true;
        }
    }
}
