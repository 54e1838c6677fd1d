/*
 * Addresses one scan board: port name, sender and port address, board address and a broadcast
 * flag.
 */
using System;

namespace BRARARIO.MarsProxy.Mode
{
    public class ScannerInfo
    {
        public string PortName { get; set; }
        public byte SenderAddr { get; set; }
        public byte PortAddr { get; set; }
        public UInt16 ScanBoardAddr { get; set; }
        public bool IsBroadcast { get; set; }
    }
}
