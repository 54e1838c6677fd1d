/*
 * Shared fields of a test package. They cover addressing (screen, port, destination, scan board
 * and device type), a data-segment address held as separate high and low 16-bit halves, a serial
 * number, a timeout, a port name and a tag. Every property is a plain get/set over a protected
 * field with no validation, so derived request packages inherit all of them. The class is marked
 * serializable.
 */
using System;

namespace Nova.GigabitController
{
    [Serializable]
    public class TestPackageBase
    {
        public byte DesAddr
        {
            get { return _desAddr; }
            set { _desAddr = value; }
        }

        public byte DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        /// <summary>
        ///     命令所带的数据段地址高位
        /// </summary>
        public ushort HighAddr
        {
            get { return _highAddr; }
            set { _highAddr = value; }
        }


        /// <summary>
        ///     命令所带的数据段地址低位
        /// </summary>
        public ushort LowAddr
        {
            get { return _lowAddr; }
            set { _lowAddr = value; }
        }

        public byte PortAddr
        {
            get { return _portAddr; }
            set { _portAddr = value; }
        }

        public string PortName
        {
            get { return _portName; }
            set { _portName = value; }
        }

        /// <summary>
        ///     预留
        /// </summary>
        public byte Reserved2
        {
            get { return _reserved2; }
            set { _reserved2 = value; }
        }

        /// <summary>
        ///     扫描板地址
        /// </summary>
        public ushort ScanBoardAddr
        {
            get { return _scanBoardAddr; }
            set { _scanBoardAddr = value; }
        }

        public byte ScrAddr
        {
            get { return _scrAddr; }
            set { _scrAddr = value; }
        }

        /// <summary>
        ///     编码序号
        /// </summary>
        public ushort SerialNum
        {
            get { return _serialNum; }
            set { _serialNum = value; }
        }

        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public int Timeout
        {
            get { return _timeout; }
            set { _timeout = value; }
        }

        /// <summary>
        /// Protected so derived packages can read and set these fields directly.
        /// </summary>
        protected byte _desAddr;
        protected byte _deviceType;
        /// <summary>
        /// The high and low halves are stored independently; nothing in this class joins them into
        /// one address.
        /// </summary>
        protected ushort _highAddr;
        protected ushort _lowAddr;
        protected byte _portAddr;
        /// <summary>
        /// Unlike the derived file path, the port name and tag start as null.
        /// </summary>
        protected string _portName;
        protected byte _reserved2;
        protected ushort _scanBoardAddr;
        protected byte _scrAddr;
        protected ushort _serialNum;
        protected string _tag;
        /// <summary>
        /// A plain int that defaults to 0; its unit is not fixed here.
        /// </summary>
        protected int _timeout;
    }
}
