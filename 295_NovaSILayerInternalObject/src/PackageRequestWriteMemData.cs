/*
 * Describes a write of in-memory data given by a start offset and a valid length, sent as the last
 * two fields of the request and reply strings. Parsing a request also works out the part count
 * from the valid length minus the offset. The inherited GetPartInfo and PartSendComplete both use
 * that count. A package built with a constructor keeps a part count of 0 until it is parsed, and
 * setting Offset or ValidDataLength afterwards does not change the count.
 */
using System.Text;
using Nova.SILayer.InternalCommon;

namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// 写的数据为内存数据
    /// </summary>
    public class PackageRequestWriteMemData : PackageRequestWrite
    {
        /// <summary>
        /// The offset is a long, written as decimal text and read back with long.Parse.
        /// </summary>
        private long _offset;
        /// <summary>
        /// This value is the data length reported to the base class. Minus the offset, it also sets
        /// the part count.
        /// </summary>
        private int _validDataLength;

        public long Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        public int ValidDataLength
        {
            get { return _validDataLength; }
            set { _validDataLength = value; }
        }

        /// <summary>
        /// These are the request fields added here: the offset at index 17 and the valid length at
        /// index 18.
        /// </summary>
        protected const int PackageRequestWriteMemDataSize = 2;
        /// <summary>
        /// These are the reply fields added here: the offset at index 18 and the valid length at
        /// index 19.
        /// </summary>
        protected const int PackageReplyWriteMemDataSize = 2;

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteMemData(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout,
            string tag, ProtocolMessageResults messageResult, bool bBroadcast,
             long offset, int validLength, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : base(portName, scrAddr, desAddr, deviceType,
            portAddr, scanBoardAddr, highAddr, lowAddr, reserved2,
            timeout, tag, messageResult, bBroadcast, PackageWriteTypes.MemData,
            beginRequestEvent, completeRequestEvent)
        {
            _offset = offset;
            _validDataLength = validLength;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteMemData(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout, string tag, bool bBroadcast,
            long offset, int validLength,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr,
            lowAddr, reserved2, timeout, tag, ProtocolMessageResults.None, bBroadcast, offset, validLength,
            beginRequestEvent, completeRequestEvent)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteMemData()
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
            datagram.Append(_offset);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_validDataLength);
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
                PackageRequestWriteMemDataSize)
                return false;
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            _offset = long.Parse(args[PackageRequestSize + PackageRequestWriteSize]);
            _validDataLength = int.Parse(args[PackageRequestSize + PackageRequestWriteSize + 1]);

            // The part count is the ceiling of (valid length − offset) over MaxPartSize. Offset
            // 100 with valid length 612 leaves 512, an exact multiple of 256, so 2 parts. Valid
            // length 613 leaves 513; 513/256 ≈ 2.004, and adding 0.5 rounds to 3.
            if ((_validDataLength - _offset) % MaxPartSize == 0)
            {
                _partCount = (int)((_validDataLength - _offset) / MaxPartSize);
            }
            else
            {
                _partCount = (int)(System.Math.Round(((_validDataLength - _offset) / MaxPartSize) + 0.5, System.MidpointRounding.AwayFromZero));
            }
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
            datagram.Append(_offset);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_validDataLength);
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
                PackageReplyWriteMemDataSize)
            {
                return false;
            }
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            // Only the two fields are read here. Unlike request parsing, this leaves the part
            // count as it was.
            _offset = long.Parse(args[PackageReplySize + PackageReplyWriteSize]);
            _validDataLength = int.Parse(args[PackageReplySize + PackageReplyWriteSize + 1]);
            return true;
        }

        /// <summary>
        /// 获得数据包长度
        /// </summary>
        public override int GetPackageDataLength()
        {
            // The base GetPartInfo sizes the last part from this value. With offset 0 and valid
            // length 600 there are 3 parts, and the last gets 600 − 512 = 88 bytes.
            return _validDataLength;
        }
    }
}
