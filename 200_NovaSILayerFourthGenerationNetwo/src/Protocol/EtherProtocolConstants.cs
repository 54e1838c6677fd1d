/*
 * Shared constants: 40857 is the EtherType that Transceiver sets and filters on, and 32767 is the
 * largest value CmdPackage's 15-bit sequence field holds.
 */
using System;

namespace Nova.SILayer.FourthGenerationNetworkLayer.Protocol
{
    public class EtherProtocolConstants
    {
        public const string DefaultAddress = "aa:bb:cc:dd:ee:ff";
        public const string BroadcastAddress = "FF:FF:FF:FF:FF:FF";

        public const int DefaultTxTimeout = 1;
        public const int DefaultRxTimeout = 500;
        public const int MaxValueDisplayLength = 65535;

        public const UInt16 EthernetPacketType = 40857;

        public const UInt16 MaxPackageSequence = 32767;
    }
}
