/*
 * Builds and parses request datagrams, which share the reply layout except that they start with
 * 0x55 0xAA. For a read, the length field at offsets 16–17 carries the expected reply data length
 * and no data is sent. For a write, it carries the length of the data that follows. Every
 * field-based path sets _waitDataLength, the total datagram size expected back, which
 * ThirdGenerationCommProcessor compares with the reply. Both field constructors go through
 * AssignmentPackage, which stores values and handlers and then calls MakePackage, while the buffer
 * constructor decodes a received request.
 */
using System;
using Nova.IO.Port;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    public class CommPackageRequestThirdGeneration:CommPackageRequestBase
    {
        #region Attribute
        /// <summary>
        /// Static, so every instance draws serial numbers from one shared generator rather than
        /// from separately seeded ones.
        /// </summary>
        protected static Random _serialNumRandom = new Random();
        protected OpCodeTypes _opCode;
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
        /// <summary>
        /// Expected reply data length for reads; writes always end with 0 here.
        /// </summary>
        protected int _replyDataLength = 0;
        #endregion
        #region Public Property

        public OpCodeTypes OpCode { get { return _opCode; } }

        /// <summary>
        ///  0：发送数据/接收正确；1：命令执行错误；2：命令执行失败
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
        public ushort HighAddr { get { return _highAddr; } }
        public ushort LowAddr { get { return _lowAddr; } }
        public byte Reserved2 { get { return _reserved2; } }
        public int ReplyDataLength { get { return _replyDataLength; } }

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at zero and builds no datagram.
        /// </summary>
        public CommPackageRequestThirdGeneration()
            :base()
        {           
        }
        /// <summary>
        /// Uses the caller's serial number unchanged; ThirdGenerationCommProcessor pairs a reply
        /// with a request only by this number.
        /// </summary>
        public CommPackageRequestThirdGeneration(byte serialNum, OpCodeTypes opCode, byte ack,
            byte deviceType, byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2,
            int replyDataLength, byte[] data, int dataLength, int timeout,
            BeginRequestEventHandler beginRequestEvent, RecvedReplyEventHandler completeRequestEvent)
        {
            AssignmentPackage(opCode, ack, deviceType,
                serialNum, scrAddr, desAddr, portAddr, scanBoardAddr, highAddr, lowAddr,reserved2,replyDataLength,
                data, dataLength, timeout, beginRequestEvent, completeRequestEvent);
        }
        /// <summary>
        /// Like the previous constructor, but the serial number is drawn at random per request, so
        /// two outstanding requests can happen to get the same one.
        /// </summary>
        public CommPackageRequestThirdGeneration(OpCodeTypes opCode, byte ack, byte deviceType, 
            byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr, ushort highAddr, ushort lowAddr, byte reserved2,
            int replyDataLength, byte[] data, int dataLength, int timeout,
            BeginRequestEventHandler beginRequestEvent, RecvedReplyEventHandler completeRequestEvent)
        {
            // Next(1, 255) excludes the upper bound, so 255 is never chosen, and 0 is never chosen.
            byte SerialNum = (byte)_serialNumRandom.Next(1, 255);

            AssignmentPackage(opCode, ack, deviceType,
                SerialNum, scrAddr, desAddr, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2, replyDataLength,
                data, dataLength, timeout, beginRequestEvent, completeRequestEvent);
        }
        /// <summary>
        /// Decodes a received request; like the reply parser, it stops when the base constructor
        /// reported UnpackageError and gives CommandError for op code values not defined in
        /// OpCodeTypes.
        /// </summary>
        public CommPackageRequestThirdGeneration(byte[] rawDatagramBuf, int offset, int datagramLength)
            :base(rawDatagramBuf, offset, datagramLength)
        {
            if (_result == CommResults.UnpackageError)
                return;
            byte byteCode = rawDatagramBuf[offset + 10];
            object objCode = System.Enum.Parse(typeof(OpCodeTypes), byteCode.ToString());
            if (Enum.IsDefined(typeof(OpCodeTypes), objCode))
            {
                _opCode = (OpCodeTypes)objCode;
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
            _scanBoardAddr = (ushort)(rawDatagramBuf[offset + 8] + (rawDatagramBuf[offset + 9]<<8));
            _reserved2 = rawDatagramBuf[offset + 11];
            _lowAddr = (ushort)(rawDatagramBuf[offset + 12] + (rawDatagramBuf[offset + 13] << 8));
            _highAddr = (ushort)(rawDatagramBuf[offset + 14] + (rawDatagramBuf[offset + 15] << 8));
            // Op codes other than read and write leave the data, the reply length and
            // _waitDataLength at their defaults.
            switch (_opCode)
            {
                case OpCodeTypes.read:
                    // For a read the length field is the reply data size being asked for, so the
                    // expected reply is that plus 20 bytes: a field of 16 gives _waitDataLength
                    // 36.
                    _replyDataLength = rawDatagramBuf[offset + _packageHeadCount] + (rawDatagramBuf[offset + 17] << 8);
                    _waitDataLength = _packageHeadCount + 2 + _replyDataLength + 2;
                    _data = null;
                    _dataLength = 0;
                    break;
                case OpCodeTypes.write:
                    _dataLength = rawDatagramBuf[offset + _packageHeadCount] + (rawDatagramBuf[offset + 17] << 8);
                    if (_dataLength > 0)
                    {
                        _data = new byte[_dataLength];
                        // The data is copied from the stored _datagram at position 18, not from
                        // rawDatagramBuf at offset + 18.
                        System.Buffer.BlockCopy(_datagram, 18, _data, 0, _dataLength);
                    }
                    else
                    {
                        _data = null;
                    }
                    _replyDataLength = 0;
                    // A write expects a 20-byte reply carrying no data.
                    _waitDataLength = _packageHeadCount + 2 + 2;
                    break;
            }
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Stores the header fields, derives the data and wait length from the op code, and adds
        /// the optional handlers. It then serializes with MakePackage, which therefore sees
        /// _replyDataLength only after the switch has adjusted it.
        /// </summary>
        private void AssignmentPackage(OpCodeTypes code,byte ack,byte deviceType,
            byte serialNum, byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr,ushort highAddr,ushort lowAddr,byte reserved2,
            int replyDataLength,byte[] data, int dataLength, int timeout, 
            BeginRequestEventHandler beginRequestEvent, RecvedReplyEventHandler completeRequestEvent)
        {
            _opCode = code;
            _ackCode = ack;
            _deviceType = deviceType;
            _serialNum = serialNum;
            _scrAddr = scrAddr;
            _desAddr = desAddr;          
            _portAddr = portAddr;
            _scanBoardAddr = scanBoardAddr;
            _highAddr = highAddr;
            _lowAddr = lowAddr;
            _reserved2 = reserved2;
            _replyDataLength = replyDataLength;
            switch (code)
            {
                case OpCodeTypes.read:
                    // A negative reply length is clamped to 0, giving a 20-byte expected reply; 10
                    // gives 30.
                    if (_replyDataLength < 0) _replyDataLength = 0;
                    _waitDataLength = _packageHeadCount + 2 + _replyDataLength + 2;
                    _data = null;
                    _dataLength = 0;
                    break;
                case OpCodeTypes.write:
                    // A negative replyDataLength on a write sets _waitDataLength to 0 instead of
                    // 20; the value is reset to 0 just below, so its sign only drives this choice.
                    if (_replyDataLength < 0)
                    {
                        _waitDataLength = 0;
                    }
                    else
                    {
                        _waitDataLength = _packageHeadCount + 2 + 2;
                    }
                    if (dataLength > 0)
                    {
                        _data = new byte[dataLength];
                        Array.Copy(data, _data, dataLength);
                    }
                    else
                        _data = null;
                    _replyDataLength = 0;
                    _dataLength = dataLength;
                    break;
            }
            // The handlers are added with += and so join any already on the base events; null
            // handlers are skipped.
            _timeout = timeout;
            if (beginRequestEvent != null)
            {
                _beginRequestEvent += beginRequestEvent;
            }
            if (completeRequestEvent != null)
            {
                _recvedReplyEvent += completeRequestEvent;
            }

            MakePackage(_opCode, _ackCode, _deviceType,
            _serialNum, _scrAddr, _desAddr, _portAddr, _scanBoardAddr, _highAddr, _lowAddr,_reserved2,_replyDataLength,
            _data, _dataLength, ref _datagram, ref _datagramLength);
        }
        /// <summary>
        /// Writes the same 16-byte header as the reply but with 0x55 0xAA first, for a total of 20
        /// + dataLength bytes. AssignmentPackage passes dataLength 0 for reads, so a read request
        /// is always 20 bytes while its length field carries replyDataLength.
        /// </summary>
        protected void MakePackage(OpCodeTypes code, byte ack, byte deviceType,
            byte serialNum, byte scrAddr, byte desAddr, byte portAddr, ushort scanBoardAddr,ushort highAddr, ushort lowAddr,byte reserved2, 
            int replyDataLength, byte[] data, int dataLength,
            ref byte[] datagram, ref int datagramLength)
        {
            datagramLength = _packageHeadCount + 2 + dataLength + 2;
            datagram = new byte[datagramLength];
            datagram[0] = 0x55;
            datagram[1] = 0xAA;
            datagram[2] = ack;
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
            // Any other op code leaves bytes 16–17 at zero and copies no data.
            switch (code)
            {
                case OpCodeTypes.read:
                        datagram[_packageHeadCount] = (byte)replyDataLength;
                        datagram[17] = (byte)(replyDataLength >> 8);
                    break;
                case OpCodeTypes.write:
                        datagram[_packageHeadCount] = (byte)dataLength;
                        datagram[17] = (byte)(dataLength >> 8);
                        if (dataLength > 0)
                        {
                            System.Buffer.BlockCopy(data, 0, datagram, 18, dataLength);
                        }
                    break;
            }
            int revise;
            // The checksum spans bytes 2 through datagramLength - 3 and is written low byte first.
            CacuRevise(datagram, 2, datagramLength - 2 - 2, out revise);
           datagram[datagramLength - 2] = (byte)revise;
            datagram[datagramLength - 1] = (byte)(revise >> 8);
        }
        #endregion

        #region Override Property
        /// <summary>
        /// Recomputes the checksum with the inherited CacuRevise from offset + 2 and compares its
        /// low 16 bits with the little-endian value in the final two bytes.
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
        #endregion

        #region Override Method
        /// <summary>
        /// Same scheme as the reply side with the sync bytes reversed: two bytes 0x55 0xAA give
        /// Find, and a single trailing 0x55 gives Wait.
        /// </summary>
        public override ParsePackResults FindPackHead(byte[] rawDatagramBuf, int offset, int rawDatagramBufLength)
        {
            if (offset + 1 < rawDatagramBufLength)
            {
                if (rawDatagramBuf[offset] == 0x55 &&
                    rawDatagramBuf[offset + 1] == 0xAA)
                {
                    return Nova.IO.Port.ParsePackResults.Find;
                }
            }
            else if (offset + 1 == rawDatagramBufLength)
            {
                if (rawDatagramBuf[offset] == 0x55)
                {
                    return ParsePackResults.Wait;
                }
            }
            return ParsePackResults.NotFind;
        }
        /// <summary>
        /// Unlike the reply side, this sizes the packet from the op code byte at offset 10 and
        /// applies no maximum length.
        /// </summary>
        public override ParsePackResults GetIntactDatagram(byte[] rawDatagramBuf, ref int offset, int rawDatagramBufLength, object obj, out int findLength)
        {
            findLength = 0;
            Nova.IO.Port.ParsePackResults result = ParsePackResults.NotFind;

            if (rawDatagramBufLength - offset < _packageHeadCount + 2 + 2)
                return ParsePackResults.Wait;
            //找到报文头

            result = FindPackHead(rawDatagramBuf, offset, rawDatagramBufLength);
            if (result != ParsePackResults.Find)
            {
                return result;
            }
            // Byte value 0x00 means a fixed 20-byte packet whatever the length field says. 0x01
            // means 20 plus the length field, so a length of 6 gives 26. Any other value is
            // NotFind.
            if(rawDatagramBuf[offset + 10] == 0x00)
            {
                findLength = 20;
            }else if(rawDatagramBuf[offset + 10] == 0x01)
            {
                findLength = _packageHeadCount + 2 + rawDatagramBuf[offset + _packageHeadCount] + (rawDatagramBuf[offset + _packageHeadCount + 1] << 8) + 2;
            }else
            {
                return Nova.IO.Port.ParsePackResults.NotFind;
            }
            // findLength stays set when Wait is returned.
            if (findLength + offset > rawDatagramBufLength)
                return ParsePackResults.Wait;
            return ParsePackResults.Complete;
        }
        /// <summary>
        /// Problems in the span show up in the new request's Result rather than as exceptions.
        /// </summary>
        public override CommPackageBase UnPackage(byte[] rawDatagramBuf, int offset, int datagramLength)
        {
            CommPackageRequestThirdGeneration ret = new CommPackageRequestThirdGeneration(rawDatagramBuf, offset, datagramLength);
            return ret;
        }
        #endregion
    }
}
