using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// Protocol codes that the file builders compare replies against.
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// The acknowledgement code of a reply: 0 is success, as every parser of this protocol
        /// checks it (IsPackageIntegrated).
        /// </summary>
        public enum AckCode : ushort
        {
            ACK_COED_SUCCESS = 0,
        }
    }
}
