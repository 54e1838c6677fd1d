/*
 * Adds two write-specific fields to the comma-separated request and reply strings that PackageBase
 * builds: a broadcast flag and the write kind. It also parses those two fields back. Every package
 * made with the full constructor has package type Write and ack code 0. Subclasses append their
 * own fields after these two, so their fields start at index 17 in a request and at index 18 in a
 * reply, because the reply carries the extra ack code at index 15.
 */
using System;
using System.Text;
using Nova.SILayer.InternalCommon;

namespace Nova.SILayer.InternalObject
{
    /// <summary>
    /// 写数据类
    /// </summary>
    public class PackageRequestWrite : PackageBase
    {
        /// <summary>
        /// The write subclasses shown here each pass a fixed kind to the constructor. Parsing
        /// replaces it with the value read from the string, and the parameterless constructor
        /// leaves the default of Data.
        /// </summary>
        protected PackageWriteTypes _writeType = PackageWriteTypes.Data;
        /// <summary>
        /// StringBuilder.Append writes a bool as True or False, and bool.Parse reads that text
        /// back.
        /// </summary>
        protected bool _bBroadcast = false;

        /// <summary>
        /// This is the number of fields added after the 15 base request fields. Subclass length
        /// checks add it to their own counts.
        /// </summary>
        protected const int PackageRequestWriteSize = 2;
        /// <summary>
        /// This is the number of fields added after the 16 base reply fields. The sixteenth base
        /// field is the ack code.
        /// </summary>
        protected const int PackageReplyWriteSize = 2;

        /// <summary>
        /// 写类型
        /// </summary>
        public PackageWriteTypes WriteType
        {
            get { return _writeType; }
        }
        /// <summary>
        /// 是否广播发送
        /// </summary>
        public bool bBroadcast
        {
            get { return _bBroadcast; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="portName">端口名称</param>
        /// <param name="scrAddr">源地址</param>
        /// <param name="desAddr">目标地址</param>
        /// <param name="deviceType">设备类型</param>
        /// <param name="portAddr">端口地址</param>
        /// <param name="scanBoardAddr">扫描板地址</param>
        /// <param name="highAddr">高位数据地址</param>
        /// <param name="lowAddr">低位数据地址</param>
        /// <param name="reserved2">保留字段1</param>
        /// <param name="timeout">超时时间</param>
        /// <param name="tag">标识</param>
        /// <param name="messageResult">请求结果</param>
        /// <param name="bBroadcast">是否广播发送</param>
        /// <param name="beginRequestEvent">自定义包开始包指向函数</param>
        /// <param name="completeRequestEvent">自定义包传输完毕包指向函数</param>
        public PackageRequestWrite(string portName, byte scrAddr, byte desAddr,
            byte deviceType, byte portAddr, ushort scanBoardAddr, ushort highAddr,
            ushort lowAddr, byte reserved2, int timeout,
            string tag, ProtocolMessageResults messageResult, bool bBroadcast,
            PackageWriteTypes writeType, BeginPackageRequestEventHandler beginRequestEvent,
            CompletePackageRequestEventHandler completeRequestEvent)
            : base(portName, 0, scrAddr, desAddr, deviceType,
            portAddr, scanBoardAddr, highAddr, lowAddr, PackageTypes.Write, reserved2,
            timeout, tag, messageResult, beginRequestEvent, completeRequestEvent)
        {
            _bBroadcast = bBroadcast;
            _writeType = writeType;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PackageRequestWrite()
            : base()
        {
        }

        /// <summary>
        /// 生成新协议请求数据包
        /// </summary>
        public override string MakePackageRequest()
        {
            //解析包
            string desPackages = base.MakePackageRequest();
            StringBuilder datagram = new StringBuilder(desPackages);
            datagram.Append(PACKAGE_SEPARATOR);
            // This becomes field 15 of the request. The write kind follows as field 16, written as
            // its enum name, for example Data.
            datagram.Append(_bBroadcast);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_writeType);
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
            // The length check runs before the base parse so that indexes 15 and 16 are sure to
            // exist. A shorter string returns false. A field that is present but malformed throws
            // from the Parse calls instead of returning false.
            if (args.Length < PackageRequestSize + PackageRequestWriteSize)
            {
                return false;
            }
            if (!base.UnPackageRequest(datagram))
            {
                return false;
            }
            _bBroadcast = bool.Parse(args[PackageRequestSize]);
            _writeType = (PackageWriteTypes)Enum.Parse(typeof(PackageWriteTypes), args[PackageRequestSize + 1]);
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
            // In a reply these land after the ack code at index 15, so they become fields 16 and
            // 17.
            datagram.Append(_bBroadcast);
            datagram.Append(PACKAGE_SEPARATOR);
            datagram.Append(_writeType);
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
            // Parsing needs at least 18 fields: the 16 of the base reply plus the two written by
            // MakePackageReply.
            if (args.Length < PackageReplySize + PackageReplyWriteSize)
            {
                return false;
            }
            if (!base.UnPackageReply(datagram))
            {
                return false;
            }
            _bBroadcast = bool.Parse(args[PackageReplySize]);
            _writeType = (PackageWriteTypes)Enum.Parse(typeof(PackageWriteTypes), args[PackageReplySize + 1]);
            return true;
        }

        /// <summary>
        /// 分片发送完毕
        /// </summary>
        public override bool PartSendComplete(int index)
        {
            // This passes straight through to the base. The result is true once index reaches the
            // part count, and only the subclasses set that count.
            return base.PartSendComplete(index);
        }
    }
}
