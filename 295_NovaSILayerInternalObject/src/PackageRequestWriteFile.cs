/*
 * Describes a write whose payload is a file on disk, sent from a byte offset. The path and the
 * offset travel as the last fields of the request and reply strings. Parsing a request reads the
 * path and offset, returns false when the file does not exist, and records the file's length.
 * GetPartInfo turns that recorded length minus the offset into a part count, then relies on
 * PackageBase for addresses and sizes. A request must therefore be parsed before parts are
 * computed.
 */
using System.Text;
using System.IO;
using Nova.SILayer.InternalCommon;

namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// 写的数据为文件
    /// </summary>
    public class PackageRequestWriteFile : PackageRequestWrite
    {
        /// <summary>
        /// 文件名称（包括路径）
        /// </summary>
        public string FileNameWithPath
        {
            get { return _fileNameWithPath; }
            set { _fileNameWithPath = value; }
        }

        private string _fileNameWithPath = "";
        /// <summary>
        /// Only UnPackageRequest sets this. It stays 0 on an instance built with a constructor, and
        /// GetPartInfo reads it for the part count.
        /// </summary>
        private long _fileLength = 0;

        public int Offset
        {
            get { return _offset; }
        }
        /// <summary>
        /// This is the number of leading file bytes left out of the part count: GetPartInfo
        /// subtracts it from the file length.
        /// </summary>
        private int _offset;

        /// <summary>
        /// This is the minimum number of fields added: the path, which may span several comma
        /// fields, and the offset.
        /// </summary>
        protected const int PackageRequestWriteFileSize = 2;
        protected const int PackageReplyWriteFileSize = 2;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteFile(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout,
            string tag, ProtocolMessageResults messageResult, bool bBroadcast,
            string fileNameWithPath, int offset, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : base(portName, scrAddr, desAddr, deviceType,
            portAddr, scanBoardAddr, highAddr, lowAddr, reserved2,
            timeout, tag, messageResult, bBroadcast, PackageWriteTypes.File, beginRequestEvent,
            completeRequestEvent)
        {
            _fileNameWithPath = fileNameWithPath;
            _offset = offset;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteFile(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast,
            string fileNameWithPath, int offset,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr,
            lowAddr, reserved2, timeout, tag, ProtocolMessageResults.None, bBroadcast, fileNameWithPath, offset,
            beginRequestEvent, completeRequestEvent)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteFile()
            : base()
        {
        }

        /// <summary>
        /// 生成新协议请求数据包
        /// </summary>
        public override string MakePackageRequest()
        {
            //解析包
            StringBuilder datagram = new StringBuilder(base.MakePackageRequest());
            datagram.Append(PACKAGE_SEPARATOR);
            // The path is written unescaped; parsing takes the last field as the offset and rejoins the rest as the path.
            datagram.Append(_fileNameWithPath);
            datagram.Append(PACKAGE_SEPARATOR);
            // The offset must stay the last field, because parsing takes it from the end of the
            // split array.
            datagram.Append(_offset);
            return datagram.ToString();
        }

        /// <summary>
        /// 解析请求数据包
        /// </summary>
        /// <param name="datagram">请求结果</param>
        /// <returns>true，成功；false，失败</returns>
        public override bool UnPackageRequest(string datagram)
        {
            string[] args = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (args.Length < PackageRequestSize + PackageRequestWriteSize +
                PackageRequestWriteFileSize)
                return false;
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            int nameIndex = PackageRequestSize + PackageRequestWriteSize;
            // Every field from index 17 up to the one before last is rejoined with commas. For a
            // tail of a, b.bin and 0, the path becomes a,b.bin and the offset 0.
            _fileNameWithPath = string.Join(PACKAGE_SEPARATOR.ToString(), args, nameIndex, args.Length - nameIndex - 1);
            _offset = int.Parse(args[args.Length - 1]);

            // This check comes after all fields are parsed. A false return for a missing file
            // therefore still leaves the header, path and offset filled in.
            if (!File.Exists(_fileNameWithPath))
                return false;

            FileInfo fileInf = new FileInfo(_fileNameWithPath);
            // FileInfo.Length gives the size in bytes, kept as a long. GetPartInfo works out the
            // part count from it.
            _fileLength = fileInf.Length;
            return true;
        }

        /// <summary>
        /// 生成新协议回复数据包
        /// </summary>
        /// <returns>生成的新协议回复数据包</returns>
        public override string MakePackageReply()
        {
            //生成包
            StringBuilder datagram = new StringBuilder(base.MakePackageReply());
            datagram.Append(PACKAGE_SEPARATOR);
            // Reply fields start at index 18, one later than in a request, because of the ack
            // code.
            datagram.Append(_fileNameWithPath);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_offset);
            return datagram.ToString();
        }

        /// <summary>
        /// 解析新协议回复数据包
        /// </summary>
        /// <param name="datagram">回复结果</param>
        /// <returns>true，成功；false，失败</returns>
        public override bool UnPackageReply(string datagram)
        {
            string[] args = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (args.Length < PackageReplySize + PackageReplyWriteSize +
                PackageReplyWriteFileSize)
            {
                return false;
            }
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            int nameIndex = PackageReplySize + PackageReplyWriteSize;
            // This is the same rejoin as for a request but starts at index 18. The file's
            // existence is not checked on this path.
            _fileNameWithPath = string.Join(PACKAGE_SEPARATOR.ToString(), args, nameIndex, args.Length - nameIndex - 1);
            _offset = int.Parse(args[args.Length - 1]);
            return true;
        }

        /// <summary>
        /// 获得数据包长度
        /// </summary>
        public override int GetPackageDataLength()
        {
            // This returns the whole file length, not reduced by the offset, or 0 when the file is
            // missing. The base uses it to size the last part.
            if (!File.Exists(_fileNameWithPath))
                return 0;
            FileInfo fileInf = new FileInfo(_fileNameWithPath);
            return (int)fileInf.Length;
        }

        /// <summary>
        /// 拆包
        /// </summary>
        /// <param name="index">第几个分片</param>
        /// <param name="highAddr">高位数据地址</param>
        /// <param name="lowAddr">低位数据地址</param>
        /// <param name="partSize">分片长度</param>
        public override bool GetPartInfo(int index, out ushort highAddr, out ushort lowAddr, out int partSize)
        {
            // The part count is the ceiling of (length − offset) over MaxPartSize. A 1000-byte
            // file at offset 200 leaves 800; 800/256 = 3.125, and adding 0.5 rounds to 4 parts.
            if ((_fileLength - _offset) % MaxPartSize == 0)
            {
                _partCount = (int)((_fileLength - _offset) / MaxPartSize);
            }
            else
            {
                _partCount = (int)(System.Math.Round(((_fileLength - _offset) / MaxPartSize) + 0.5, System.MidpointRounding.AwayFromZero));
            }

            // For that 1000-byte file, the base gives parts 0 to 2 a full 256 bytes each. It sizes
            // part 3 as GetPackageDataLength minus 768, which is 232.
            return base.GetPartInfo(index, out highAddr, out lowAddr, out partSize);
        }
    }
}
