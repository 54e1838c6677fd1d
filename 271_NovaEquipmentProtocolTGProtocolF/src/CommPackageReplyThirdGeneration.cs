/*
 * Builds and parses reply datagrams that start with 0xAA 0x55, followed by a 16-byte header. The
 * header holds one-byte fields and little-endian 16-bit fields. After it come a little-endian data
 * length at offsets 16–17, the data, and a 2-byte checksum. The field constructor stores its
 * values and serializes them through MakePackage, while the buffer constructor decodes a received
 * datagram at the same byte positions. FindPackHead and GetIntactDatagram let a stream reader
 * decide whether a buffer holds a whole reply, and UnPackage turns that span into a new instance.
 * CacuRevise produces the checksum when building, and ReviseOk recomputes it to check a received
 * datagram.
 */
using System;
using Nova.IO.Port;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    /// <summary>
    /// Fills the base-class fields _data, _dataLength, _datagram, _datagramLength and _result,
    /// using the same byte positions for the built and the received form.
    /// </summary>
    public class CommPackageReplyThirdGeneration : CommPackageReplyBase
    {
        #region Attribute
        /// <summary>
        /// Taken from header byte 10; when parsing, only values defined in OpCodeTypes are
        /// accepted.
        /// </summary>
        protected OpCodeTypes _code;
        /// <summary>
        ///  0：发送数据/接收正确；1：命令执行错误；2：命令执行失败
        /// </summary>
        protected byte _ackCode;
        /// <summary>
        /// 设备类型
        /// </summary>
        protected byte _deviceType;
        /// <summary>
        /// 序列号，全0地址不可用
        /// <para>一个主机对于一个802.3总线上的所有设备，32组序列号轮换</para>
        /// </summary>
        protected byte _serialNum;
        /// <summary>
        ///  发送设备地址
        /// </summary>
        protected byte _scrAddr;
        /// <summary>
        ///  目标设备地址
        /// </summary>
        protected byte _desAddr;
        /// <summary>
        /// 连接端口地址
        /// </summary>
        protected byte _portAddr;
        /// <summary>
        /// 本网口下扫描板数量
        /// </summary>
        protected ushort _scanBoardAddr;
        /// <summary>
        ///  高地址
        /// </summary>
        protected ushort _highAddr;
        /// <summary>
        /// 低地址
        /// </summary>
        protected ushort _lowAddr;
        /// <summary>
        /// 保留
        /// </summary>
        protected byte _reserved2;
        /// <summary>
        ///固定报头为18字节：header[16] +  len[2]
        /// </summary>
        public const int _packageHeadCount = 16;
        #endregion
        #region Public Property
        public OpCodeTypes Code { get { return _code; } }
        /// <summary>
        /// 0：发送数据/接收正确；1：命令执行错误；2：命令执行失败
        /// </summary>
        public byte AckCode { get { return _ackCode; } }
        /// <summary>
        /// 设备类型
        /// </summary>
        public byte DeviceType { get { return _deviceType; } }
        /// <summary>
        /// 序列号，全0地址不可用
        /// <para>一个主机对于一个802.3总线上的所有设备，32组序列号轮换</para>
        /// </summary>
        public byte SerialNum { get { return _serialNum; } }
        /// <summary>
        ///  发送设备地址
        /// </summary>
        public byte ScrAddr { get { return _scrAddr; } }
        /// <summary>
        ///  目标设备地址
        /// </summary>
        public byte DesAddr { get { return _desAddr; } }
        /// <summary>
        /// 连接端口地址
        /// </summary>
        public byte PortAddr { get { return _portAddr; } }
        /// <summary>
        /// 本网口下扫描板数量
        /// </summary>
        public ushort ScanBoardAddr { get { return _scanBoardAddr; } }
        /// <summary>
        /// LowAddr is stored little-endian at offsets 12–13 and HighAddr at 14–15, so the low
        /// address comes first on the wire.
        /// </summary>
        public ushort HighAddr { get { return _highAddr; } }
        public ushort LowAddr { get { return _lowAddr; } }
        public byte Reserved2 { get { return _reserved2; } }
        /// <summary>
        /// Largest length field GetIntactDatagram accepts; a header announcing more data than this
        /// is reported as NotFind rather than waited for.
        /// </summary>
        public int _maxDataLength = 256;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every header field at zero and builds no datagram.
        /// </summary>
        public CommPackageReplyThirdGeneration()
            :base()
        {
        }
        /// <summary>
        /// Copies the first dataLength bytes of data into _data, so later changes to the caller's
        /// array do not alter the stored data, and then serializes the fields into _datagram.
        /// </summary>
        public CommPackageReplyThirdGeneration(byte serialNum,OpCodeTypes code, byte ackCode, byte deviceType,
            byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2,
            byte[] data,int dataLength)
            :base()
        {
            _code = code;
            _ackCode = ackCode;
            _deviceType = deviceType;
            _serialNum = serialNum;
            _scrAddr = scrAddr;
            _desAddr = desAddr;
            _portAddr = portAddr;
            _scanBoardAddr = scanBoardAddr;
            _highAddr = highAddr;
            _lowAddr = lowAddr;
            _reserved2 = reserved2;
            // A zero or negative length leaves _data null, but dataLength is still stored as
            // given.
            if(dataLength > 0)
            {
                _data = new byte[dataLength];
                Array.Copy(data, _data, dataLength);
            }
            else
            {
                _data = null;
            }

            _dataLength = dataLength;

            // MakePackage reads the caller's data array rather than the copy, so data must hold at
            // least dataLength bytes.
            MakePackage(code, ackCode, deviceType,
            serialNum, scrAddr, desAddr, portAddr, scanBoardAddr, highAddr, lowAddr,reserved2,
            data, dataLength, ref _datagram,ref _datagramLength);
        }
        /// <summary>
        /// The base constructor runs first; if it has already marked the datagram UnpackageError,
        /// nothing more is read.
        /// </summary>
        public CommPackageReplyThirdGeneration(byte[] rawDatagramBuf, int offset, int datagramLength)
            :base(rawDatagramBuf, offset, datagramLength)
        {
            if (_result == CommResults.UnpackageError)
                return;

            // Enum.Parse on a numeric string returns a value even when no member has that number,
            // so IsDefined is what rejects unknown op codes; those get CommandError and leave the
            // remaining fields at zero.
            byte byteCode = rawDatagramBuf[offset + 10];
            object objCode = System.Enum.Parse(typeof(OpCodeTypes), byteCode.ToString());
            if (Enum.IsDefined(typeof(OpCodeTypes), objCode))
            {
                _code = (OpCodeTypes)objCode;
            }
            else
            {
                _result = CommResults.CommandError;
                return;
            }
            _ackCode = rawDatagramBuf[offset + 2];
            _serialNum = rawDatagramBuf[offset + 3];
            _scrAddr = rawDatagramBuf[offset + 4];
            _desAddr = rawDatagramBuf[offset + 5];
            _deviceType = rawDatagramBuf[offset + 6];
            _portAddr = rawDatagramBuf[offset + 7];
            // 16-bit fields are little-endian: 0x34 at offset 8 and 0x12 at offset 9 give 0x1234.
            _scanBoardAddr = (ushort)(rawDatagramBuf[offset + 8] + (rawDatagramBuf[offset + 9] << 8));
            _reserved2 = rawDatagramBuf[offset + 11];
            _lowAddr = (ushort)(rawDatagramBuf[offset + 12] + (rawDatagramBuf[offset + 13] << 8));
            _highAddr = (ushort)(rawDatagramBuf[offset + 14] + (rawDatagramBuf[offset + 15] << 8));
            
            // The data length comes from the header and the data is copied from offset 18; the two
            // checksum bytes after it are not copied.
            _dataLength = rawDatagramBuf[offset + _packageHeadCount] + (rawDatagramBuf[offset + _packageHeadCount + 1] << 8);

            if (_dataLength > 0)
            {
                _data = new byte[_dataLength];
                System.Buffer.BlockCopy(rawDatagramBuf, offset + _packageHeadCount + 2, _data, 0, _dataLength);
            }
            else
                _data = null; 
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Writes 0xAA 0x55, then ack, serial, source, destination, device type, port, scan-board
        /// (2), code, reserved2, low (2), high (2), length (2), data and checksum (2). The total is
        /// 20 + dataLength, so 4 data bytes give a 24-byte datagram with the checksum at 22–23.
        /// </summary>
        protected void MakePackage(OpCodeTypes code, byte ackCode,byte deviceType,
            byte serialNum, byte scrAddr,byte desAddr,byte portAddr,ushort scanBoardAddr, ushort highAddr,ushort lowAddr,byte reserved2,  
            byte[] data,int dataLength,
            ref byte[] datagram, ref int datagramLength)
        {
            datagramLength = _packageHeadCount + 2 + dataLength + 2;
            datagram = new byte[datagramLength];
            datagram[0] = 0xAA;
            datagram[1] = 0x55;
            datagram[2] = ackCode;
            datagram[3] = serialNum;
            datagram[4] = scrAddr;
            datagram[5] = desAddr;
            datagram[6] = deviceType;
            datagram[7] = portAddr;
            datagram[8] = (byte)scanBoardAddr;
            datagram[9] = (byte)(scanBoardAddr >> 8);
            datagram[10] = (byte)code;
            datagram[11] = reserved2;
            datagram[12] = (byte)lowAddr;
            datagram[13] = (byte)(lowAddr >> 8);
            datagram[14] = (byte)highAddr;
            datagram[15] = (byte)(highAddr >> 8);
            datagram[_packageHeadCount] = (byte)dataLength;
            datagram[17] = (byte)(dataLength >> 8);
            if (dataLength > 0)
            {
                System.Buffer.BlockCopy(data, 0, datagram, _packageHeadCount + 2, dataLength);
            }
            int revise;
            // The checksum covers everything after the two sync bytes up to, but not including,
            // the checksum itself: bytes 2 through datagramLength - 3.
            CacuRevise(datagram, 2, datagramLength - 2 - 2, out revise);
            // Stored low byte first; the byte casts keep only the low 16 bits of the sum.
            datagram[datagramLength - 2] = (byte)revise;
            datagram[datagramLength - 1] = (byte)(revise >> 8);
        }
        /// <summary>
        /// Recomputes the checksum over the received span from offset + 2 and compares it with the
        /// little-endian value in the last two bytes. Masking to 0xFFFF matches the truncation
        /// MakePackage applies when writing.
        /// </summary>
        protected override bool ReviseOk(byte[] rawDatagramBuf, int offset, int datagramLen)
        {
            int nRevise = 0;
            int revise = 0;

            CacuRevise(rawDatagramBuf, offset + 2, datagramLen - 2 - 2, out revise);
            nRevise = rawDatagramBuf[offset + datagramLen - 2] + (rawDatagramBuf[offset + datagramLen - 1] << 8);
            revise &= 0xFFFF;
            if (nRevise == revise)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Starts from 0x5555 and adds each byte in [index, index + dataLen) as an unsigned value;
        /// the int sum is not wrapped here, so callers keep its low 16 bits. Example: bytes 0x01
        /// and 0x02 give 0x5555 + 3 = 0x5558, written as 0x58 then 0x55.
        /// </summary>
        protected unsafe override void CacuRevise(byte[] arry, int index, int dataLen, out int revise)
        {
            int rev = 21845;// 0x5555
            // Pinning element 0 makes index an absolute position in arry, not one relative to a
            // packet offset. Pointer reads are not bounds-checked, so index + dataLen must not
            // exceed arry.Length.
            fixed (byte* pArry = &arry[0])
            {
                for (int i = index; i < dataLen + index; i++)
                {
                    rev = rev + *(pArry + i);
                }
            }
            revise = rev;
        }
        #endregion

        #region Override Property
        #endregion

        #region Override Method
        /// <summary>
        /// With two or more bytes left at offset, Find means they are 0xAA 0x55. With exactly one
        /// byte left, a lone 0xAA returns Wait because the 0x55 may still arrive. Everything else,
        /// including offset at or past the end, is NotFind.
        /// </summary>
        public override ParsePackResults FindPackHead(byte[] rawDatagramBuf, int offset, int rawDatagramBufLength)
        {
            if (offset + 1 < rawDatagramBufLength)
            {
                if (rawDatagramBuf[offset] == 0xAA &&
                    rawDatagramBuf[offset + 1] == 0x55)
                    return Nova.IO.Port.ParsePackResults.Find;
            }
            else if (offset + 1 == rawDatagramBufLength)
            {
                if (rawDatagramBuf[offset] == 0xAA)
                {
                    return ParsePackResults.Wait;
                }
            }
            return ParsePackResults.NotFind;
        }
        /// <summary>
        /// obj is not used. Fewer than the 20 bytes of header, length and checksum from offset
        /// always gives Wait before anything is inspected.
        /// </summary>
        public override ParsePackResults GetIntactDatagram(byte[] rawDatagramBuf, ref int offset, int rawDatagramBufLength, object obj, out int findLength)
        {
            findLength = 0;
            Nova.IO.Port.ParsePackResults result = ParsePackResults.NotFind;

            if (rawDatagramBufLength - offset < _packageHeadCount + 2 + 2)
            {
                return ParsePackResults.Wait;
            }
            //找到报文头
            result = FindPackHead(rawDatagramBuf, offset, rawDatagramBufLength);
            // Since at least 20 bytes are present here, FindPackHead can only answer Find or
            // NotFind.
            if (result != ParsePackResults.Find)
            {
                return result;
            }
            int dataLength = (rawDatagramBuf[offset + _packageHeadCount] + (rawDatagramBuf[offset + _packageHeadCount + 1] << 8));
            if(dataLength > _maxDataLength)
            {
                return ParsePackResults.NotFind;
            }
            // Example: a length field of 8 gives findLength 28; if only 25 bytes remain from
            // offset, the result is Wait with findLength already set.
            findLength = dataLength + _packageHeadCount + 2 + 2;
            if (findLength + offset > rawDatagramBufLength)
            {
                return ParsePackResults.Wait;
            }                                     
            return ParsePackResults.Complete;                             
        }
        /// <summary>
        /// Failures such as an undefined op code are reported through the new reply's Result rather
        /// than by an exception.
        /// </summary>
        public override CommPackageBase UnPackage(byte[] datagram, int offset, int datagramLength)
        {
            CommPackageReplyThirdGeneration ret = new CommPackageReplyThirdGeneration(datagram, offset, datagramLength);
            return ret;
        }
        #endregion  
    }
}
