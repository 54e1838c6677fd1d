using System;

namespace Nova.IO.Port
{
    /// <summary>
    /// 通讯包基类：the bytes of one packet on a port (Datagram) and the data it carries (Data).
    /// A protocol derives its request and reply packets from the request and reply bases and
    /// overrides the framing (FindPackHead, GetIntactDatagram, UnPackage) and the checksum.
    /// </summary>
    public class CommPackageBase
    {
        protected CommResults _result = CommResults.Success;
        protected byte[] _datagram = null;
        protected int _datagramLength = 0;
        protected byte[] _data = null;
        protected int _dataLength = 0;
        protected object _tag = null;

        /// <summary>
        /// 通讯结果
        /// </summary>
        public CommResults Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// 整包数据（包头、数据、校验）
        /// </summary>
        public byte[] Datagram
        {
            get { return _datagram; }
        }

        public int DatagramLength
        {
            get { return _datagramLength; }
        }

        /// <summary>
        /// 包中携带的数据
        /// </summary>
        public byte[] Data
        {
            get { return _data; }
        }

        public int DataLength
        {
            get { return _dataLength; }
        }

        /// <summary>
        /// 调用者附带的对象
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public CommPackageBase()
        {
        }

        public CommPackageBase(CommResults result)
        {
            _result = result;
        }

        /// <summary>
        /// 从收到的数据构造：keeps a copy of the packet's bytes and marks it UnpackageError when
        /// its checksum does not hold.
        /// </summary>
        public CommPackageBase(byte[] rawDatagramBuf, int offset, int datagramLength)
        {
            _datagramLength = datagramLength;
            _datagram = new byte[datagramLength];
            Buffer.BlockCopy(rawDatagramBuf, offset, _datagram, 0, datagramLength);
            if (!ReviseOk(rawDatagramBuf, offset, datagramLength))
            {
                _result = CommResults.UnpackageError;
            }
        }

        /// <summary>
        /// 校验是否正确
        /// </summary>
        protected virtual bool ReviseOk(byte[] rawDatagramBuf, int offset, int datagramLen)
        {
            return true;
        }

        /// <summary>
        /// 计算校验和：the sum of dataLen bytes from index, starting at 0x5555.
        /// </summary>
        protected virtual void CacuRevise(byte[] arry, int index, int dataLen, out int revise)
        {
            int rev = 0x5555;
            for (int i = index; i < index + dataLen; i++)
            {
                rev += arry[i];
            }
            revise = rev;
        }

        /// <summary>
        /// 查找包头
        /// </summary>
        public virtual ParsePackResults FindPackHead(byte[] rawDatagramBuf, int offset, int rawDatagramBufLength)
        {
            return ParsePackResults.NotFind;
        }

        /// <summary>
        /// 查找完整的包
        /// </summary>
        public virtual ParsePackResults GetIntactDatagram(byte[] rawDatagramBuf, ref int offset, int rawDatagramBufLength, object obj, out int findLength)
        {
            findLength = 0;
            return ParsePackResults.NotFind;
        }

        /// <summary>
        /// 拆包
        /// </summary>
        public virtual CommPackageBase UnPackage(byte[] rawDatagramBuf, int offset, int datagramLength)
        {
            return null;
        }
    }
}
