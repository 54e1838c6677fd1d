/*
 * Builds third-generation protocol request packages. The field-taking constructor draws a serial
 * number from a Random shared by all instances, under a lock on the type. AssignmentPackage then
 * stores every header field and forwards the same values, with a buffer sized by
 * TGProtocolFrameworkDatagramLengthKnown, to MakePackage. The overload that takes a serial number
 * runs that constructor first and then replaces the drawn serial with its own. Read-only
 * properties expose the stored fields, and ReviseOk judges an incoming datagram only by its length
 * against this request's raw datagram.
 */
using System;
using Nova.IO.Port;
using Nova.Diagnostics;

namespace Nova.Equipment.Protocol.TGProtocolFramework
{
    public partial class CommPackageRequestThirdGeneration : CommPackageRequestBase
    {   
        #region Private fields

        /// <summary>
        /// Shared by every instance and created once in the static constructor. System.Random is
        /// not thread-safe, so the field-taking constructor only touches it inside a lock on the
        /// type.
        /// </summary>
        private static Random _serialNumRandom;

        private OpCodeTypes _opCode;
        private byte _ack;
        private byte _deviceType;
        private byte _serialNum;
        private byte _scrAddr;
        private byte _desAddr;
        private byte _portAddr;
        private ushort _scanBoardAddr;
        private ushort _highAddr;
        private ushort _lowAddr;
        private byte _reserved2;
        private int _replyDataLength;

        #endregion

        #region Serial NUmber        
        public OpCodeTypes OpCode
        {
            get { return _opCode; }
        }
        public byte AckCode
        {
            get { return _ack; }
        }
        public byte DeviceType
        {
            get { return _deviceType; }
        }
        public byte SerialNum
        {
            get { return _serialNum; }
        }
        public byte ScrAddr
        {
            get { return _scrAddr; }
        }
        public byte DesAddr
        {
            get { return _desAddr; }
        }
        public byte PortAddr
        {
            get { return _portAddr; }
        }
        public ushort ScanBoardAddr
        {
            get { return _scanBoardAddr; }
        }
        public ushort HighAddr
        {
            get { return _highAddr; }
        }
        public ushort LowAddr
        {
            get { return _lowAddr; }
        }
        public byte Reserved2
        {
            get { return _reserved2; }
        }
        public int ReplyDataLength
        {
            get { return _replyDataLength; }
        }
        #endregion

        #region Constructor
        static CommPackageRequestThirdGeneration()
        {
            _serialNumRandom = new Random();
        }
        public CommPackageRequestThirdGeneration()
            : base()
        { }
        
        /// <summary>
        /// Chains to the constructor below, which draws a random serial and builds the package, and
        /// only afterwards sets _serialNum to the caller's byte. SerialNum therefore reports the
        /// caller's value, while the serial handed to AssignmentPackage and MakePackage during
        /// chaining was the random draw. Any byte, including 0 and 255, is accepted here, unlike
        /// the drawn range of 1 to 254.
        /// </summary>
        public CommPackageRequestThirdGeneration(byte serialNum,
                            OpCodeTypes opCode, 
                            byte ack,
                            byte deviceType,                            
                            byte scrAddr, 
                            byte desAddr,
                            byte portAddr,
                            ushort scanBoardAddr, 
                            ushort highAddr, 
                            ushort lowAddr,    
                            byte reserved2,                        
                            int replyDataLength, 
                            byte[] data,
                            int dataLength, 
                            int timeout, 
                            BeginRequestEventHandler beginRequestEvent,
                            RecvedReplyEventHandler completeRequestEvent)
            : this( opCode, ack, deviceType, scrAddr, desAddr , portAddr, scanBoardAddr, highAddr, lowAddr, reserved2,
                    replyDataLength, data, dataLength, timeout, beginRequestEvent, completeRequestEvent)
        {
            _serialNum = serialNum;
        }
        public CommPackageRequestThirdGeneration(    OpCodeTypes opCode, 
                            byte ack,
                            byte deviceType,                            
                            byte scrAddr, 
                            byte desAddr, 
                            byte portAddr,
                            ushort scanBoardAddr, 
                            ushort highAddr, 
                            ushort lowAddr,
                            byte reserved2,
                            int replyDataLength, 
                            byte[] data,
                            int dataLength, 
                            int timeout, 
                            BeginRequestEventHandler beginRequestEvent,
                            RecvedReplyEventHandler completeRequestEvent) : base(timeout, beginRequestEvent, completeRequestEvent)
        {        
            // The lock covers the null check, the creation of the generator and each Next call, so
            // they run one thread at a time. AssignmentPackage also runs inside the lock, so
            // package building is serialized across all instances, not just within one.
            lock(typeof(CommPackageRequestThirdGeneration))
            {
                if(_serialNumRandom == null)
                    _serialNumRandom = new Random();
                // Next(1, 255) returns 1 to 254, so a drawn serial number is never 0 or 255.
                byte serialNum = (byte)_serialNumRandom.Next(1, 255);

                AssignmentPackage(opCode, ack, deviceType, serialNum, scrAddr, desAddr, portAddr, scanBoardAddr, highAddr, lowAddr, reserved2,
                                replyDataLength, data, dataLength, timeout, beginRequestEvent, completeRequestEvent);
            }
        }
        /// <summary>
        /// Builds a request from received bytes: the buffer, offset and length go straight to the
        /// base constructor. No header field of this class is assigned here, so the properties keep
        /// their default values (zero for the numeric fields).
        /// </summary>
        public CommPackageRequestThirdGeneration(byte[] rawDatagramBuf, int offset, int datagramLength)
            : base( rawDatagramBuf, offset, datagramLength)
        { }
        #endregion

        #region AssignmentPackage
        /// <summary>
        /// Copies each header argument into its backing field and then forwards the same values to
        /// MakePackage. The serialNum it receives is the value drawn in the calling constructor.
        /// </summary>
        private void AssignmentPackage(OpCodeTypes code,
                            byte ack,
                            byte deviceType,
                            byte serialNum,
                            byte scrAddr,
                            byte desAddr,
                            byte portAddr,                            
                            ushort scanBoardAddr,
                            ushort highAddr,
                            ushort lowAddr,
                            byte reserved2,
                            int replyDataLength,
                            byte[] data,
                            int dataLength,
                            int timeout,
                            BeginRequestEventHandler beginRequestEvent,
                            RecvedReplyEventHandler completeRequestEvent)
        {
            _opCode = code;
            _ack = ack;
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
            // The starting buffer length is the fixed TGProtocolFrameworkDatagramLengthKnown, and
            // a zero-filled array of that size is allocated before MakePackage is called.
            int datagramLength = CommPackageRequestThirdGeneration.TGProtocolFrameworkDatagramLengthKnown;
            byte[] datagram = new byte[datagramLength];

            MakePackage(code, ack, deviceType, serialNum, scrAddr, desAddr, portAddr, 
                        scanBoardAddr, highAddr, lowAddr, reserved2, replyDataLength, 
                        data, dataLength, ref datagram, ref datagramLength);

        }
        #endregion

        #region Make Package
        /// <summary>
        /// datagram and datagramLength are passed by ref, so this method can hand a different
        /// buffer or length back to AssignmentPackage instead of filling the one it was given.
        /// </summary>
        protected void MakePackage(OpCodeTypes code, 
                                    byte ack,
                                    byte deviceType,
                                    byte serialNum,
                                    byte scrAddr,
                                    byte desAddr,
                                    byte portAddr,                              
                                    ushort scanBoardAddr,
                                    ushort highAddr,
                                    ushort lowAddr,    
                                    byte reserved2,
                                    int replyDataLength,
                                    byte[] data,
                                    int dataLength,
                                    ref byte[] datagram, 
                                    ref int datagramLength)
        {
        }
        #endregion

        #region Revise Ok
        /// <summary>
        /// Accepts a candidate only if datagramLen is at least the length of this request's own raw
        /// datagram. For a 20-byte raw datagram, 19 returns false while 20 or 21 return true. The
        /// buffer contents and the offset are not examined.
        /// </summary>
        protected override bool ReviseOk( byte[] rawDatagramBuf, int offset, int datagramLen)
        {
            if(datagramLen < this.GetRawDatagram().Length)
                return false;
            
            return true;
        }
        #endregion

        #region Find Head
        /// <summary>
        /// Returns ContentOkAndLengthNotEnough for any input without reading the buffer.
        /// </summary>
        public override ParsePackResults FindPackHead(byte[] rawDatagramBuf, int offset, int rawDatagramBufLength)
        {
            return ParsePackResults.ContentOkAndLengthNotEnough;
        }
        #endregion

        #region Get intact datagram
        /// <summary>
        /// Sets findLength to 0 and leaves offset unchanged before reporting
        /// ContentOkAndLengthNotEnough, whatever the buffer holds.
        /// </summary>
        public override ParsePackResults GetIntactDatagram(byte[] rawDatagramBuf, ref int offset, int rawDatagramBufLength, object obj, out int findLength)
        {
            findLength = 0;
            return ParsePackResults.ContentOkAndLengthNotEnough;
        }
        #endregion

        #region UnPackage
        public override CommPackageBase UnPackage(byte[] rawDatagramBuf, int offset, int datagramLength)
        {
            return null;
        }
        #endregion              
    }
}
