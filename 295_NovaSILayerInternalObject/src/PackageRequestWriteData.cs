/*
 * Carries a byte array that is written at a high/low address pair. In the request string it
 * appears as a count field followed by the bytes in decimal, joined by slashes. Parsing a request
 * rebuilds the array and returns false when the count does not match the number of slash items.
 * GetPartInfo splits the data into parts of MaxPartSize bytes and is where the part count gets
 * set, so it must run before PartSendComplete gives a meaningful answer.
 */
using System.Text;
using Nova.SILayer.InternalCommon;

namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// 写数据
    /// </summary>
    public class PackageRequestWriteData : PackageRequestWrite
    {
        /// <summary>
        /// Only the first _dataLength bytes are read, so callers must pass a length no larger than
        /// the array.
        /// </summary>
        protected byte[] _data = null;
        protected int _dataLength = 0;

        public byte[] Data
        {
            get { return _data; }
        }
        public int DataLength
        {
            get { return _dataLength; }
        }

        /// <summary>
        /// These are the request fields added here: the length at index 17 and the slash-joined
        /// bytes at index 18.
        /// </summary>
        protected const int PackageRequestWriteDataSize = 2;
        /// <summary>
        /// These are the reply fields added here: the length, then an empty field left by the
        /// trailing separator.
        /// </summary>
        protected const int PackageReplyWriteDataSize = 2;


        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteData(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout,
            string tag, ProtocolMessageResults messageResult, bool bBroadcast,
            byte[] data, int dataLength,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : base(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr,
            lowAddr, reserved2, timeout, tag, messageResult, bBroadcast, PackageWriteTypes.Data,
            beginRequestEvent, completeRequestEvent)
        {
            // A zero length drops the array reference; MakePackageRequest then writes an empty
            // data field.
            if (dataLength != 0)
            {
                _data = data;
            }
            else
                _data = null;
            _dataLength = dataLength;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteData(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout,
            string tag, bool bBroadcast,
            byte[] data, int dataLength,
            BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : this(portName, scrAddr, desAddr, deviceType, portAddr, scanBoardAddr, highAddr,
            lowAddr, reserved2, timeout, tag, ProtocolMessageResults.None, bBroadcast, data, dataLength,
            beginRequestEvent, completeRequestEvent)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWriteData()
            : base()
        {
        }

        /// <summary>
        /// 生成新协议请求数据包
        /// </summary>
        public override string MakePackageRequest()
        {
            //写数据
            StringBuilder datagram = new StringBuilder(_dataLength > 0 ? _data[0].ToString() : string.Empty);
            // The first byte seeds the builder, so no leading slash appears. For data {1, 2, 3}
            // with length 3, the result is 1/2/3.
            for (int i = 1; i < _dataLength; i++)
            {
                datagram.Append(DATA_SEPARATOR);
                datagram.Append(_data[i]);
            }

            //解析包
            string desPackages = base.MakePackageRequest();
            StringBuilder datagram2 = new StringBuilder(desPackages);
            datagram2.Append(PACKAGE_SEPARATOR);
            // The length goes after the broadcast and write-kind fields, and the data follows,
            // giving a 19-field request.
            datagram2.Append(_dataLength);
            datagram2.Append(PACKAGE_SEPARATOR);
            datagram2.Append(datagram);
            return datagram2.ToString();
        }

        /// <summary>
        /// 解析请求数据包
        /// </summary>
        /// <param name="datagram">请求结果</param>
        /// <returns>true，成功；false，失败</returns>
        public override bool UnPackageRequest(string datagram)
        {
            //解析包
            string[] args = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (args.Length < PackageRequestSize + PackageRequestWriteSize +
                PackageRequestWriteDataSize)
            {
                return false;
            }
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            // The count is read first and then compared with the slash items. A count of 3 with
            // data 1/2/3 splits into three items and passes. A count of 4 with the same data
            // returns false.
            _dataLength = int.Parse(args[PackageRequestSize + PackageRequestWriteSize]);
            string[] datas = args[PackageRequestSize + PackageRequestWriteSize + 1].Split(new char[] { DATA_SEPARATOR });
            if (datas.Length != _dataLength)
            {
                return false;
            }
            _data = new byte[_dataLength];
            for (int i = 0; i < _dataLength; i++)
            {
                // byte.Parse throws, rather than returning false, for an item that is not a number
                // or lies outside 0 to 255.
                _data[i] = byte.Parse(datas[i]);
            }
            return true;
        }

        /// <summary>
        /// 生成新协议回复数据包
        /// </summary>
        /// <returns>生成的新协议回复数据包</returns>
        public override string MakePackageReply()
        {
            string desPackages = base.MakePackageReply();
            //生成包
            StringBuilder datagram = new StringBuilder(desPackages);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_dataLength);
            datagram.Append(PACKAGE_SEPARATOR);
            // The trailing separator leaves an empty last field. That brings the reply to exactly
            // the 20 fields UnPackageReply requires: 16 base, 2 write, then the length and the
            // empty field.
            return datagram.ToString();
        }

        /// <summary>
        /// 解析新协议回复数据包
        /// </summary>
        /// <param name="datagram">回复结果</param>
        /// <returns>true，成功；false，失败</returns>
        public override bool UnPackageReply(string datagram)
        {
            //解析包
            string[] args = datagram.Split(new char[] { PACKAGE_SEPARATOR });
            if (args.Length < PackageReplySize + PackageReplyWriteSize +
                PackageReplyWriteDataSize)
                return false;
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获得数据包长度
        /// </summary>
        public override int GetPackageDataLength()
        {
            // The base GetPartInfo subtracts the bytes of the earlier parts from this value to
            // size the last part.
            return _dataLength;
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
            // The part count is the ceiling of length divided by MaxPartSize. An exact multiple
            // such as 512 takes this branch and gives 2 parts. For 600 bytes, 600/256 = 2.34375;
            // adding 0.5 gives 2.84375, which rounds to 3.
            if (_dataLength % MaxPartSize == 0)
            {
                _partCount = (int)(_dataLength / MaxPartSize);
            }
            else
            {
                _partCount = (int)(System.Math.Round((_dataLength / MaxPartSize) + 0.5, System.MidpointRounding.AwayFromZero));
            }
            // With the count set, the base computes each part's address and size. For 600 bytes,
            // index 2 is the last part and gets 600 − 512 = 88 bytes. The address add carries from
            // low into high, so 0x0001:FF00 plus 256 becomes 0x0002:0000.
            return base.GetPartInfo(index, out highAddr, out lowAddr, out partSize);
        }
    }
}
