/*
 * Carries the target of a single scan board parameter read (a communication port name plus sender,
 * port and scan board indices) together with the handler to call when that read completes. All
 * values come in through the constructor and are exposed only through getters, so an instance
 * cannot be changed after it is built.
 */
using System;

using Nova.Message.Common;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// BeginReadScanBoardParametersEventHandler 事件的参数类。
    /// </summary>
    public class BeginReadScanBoardParametersArgsNew : EventArgs
    {
        public string CommPort 
        {
            get { return _commPort; }
        }
        public byte SenderIndex
        {
            get { return _senderIndex; }
        }
        public byte PortIndex
        {
            get { return _portIndex; }
        }
        public UInt16 ScanBoardIndex
        {
            get { return _scanBoardIndex; }
        }
        /// <summary>
        /// Handler for the completion of this one read; it is stored as passed, so it may be null.
        /// </summary>
        public CompletePackageRequestEventHandler ReadOneScanBoardCompleteEvent
        {
            get { return _readOneScanBoardCompleteEvent; }
        }

        private string _commPort = "";
        private byte _senderIndex = 0;
        private byte _portIndex = 0;
        private UInt16 _scanBoardIndex = 0;
        private CompletePackageRequestEventHandler _readOneScanBoardCompleteEvent = null;
        public BeginReadScanBoardParametersArgsNew(string commPort,
                                                byte senderIndex,
                                                byte portIndex,
                                                UInt16 scanBoardIndex,
                                                CompletePackageRequestEventHandler readOneScanBoardCompleteEvent)
        {
            _commPort = commPort;
            _senderIndex = senderIndex;
            _portIndex = portIndex;
            _scanBoardIndex = scanBoardIndex;
            _readOneScanBoardCompleteEvent = readOneScanBoardCompleteEvent;
        }
    }
}
