/*
 * Settable holder for a scan position: port name, byte sender and port indexes, a 16-bit scan
 * index, a tag and a timeout, with no validation.
 */
using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public class TGScanPostionInfo
    {
        public string PortName { get; set; }

        public byte SenderIndex { get; set; }

        public byte PortIndex { get; set; }

        public UInt16 ScanIndex { get; set; }

        public string Tag { get; set; }

        public int TimeOut { get; set; }
    }
}
