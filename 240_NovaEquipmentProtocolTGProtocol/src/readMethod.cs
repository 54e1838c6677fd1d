using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    public partial class TGProtocolParser
    {
        /// <summary>
        /// The reserved byte of a request (reserved2), under the name the correction builders use.
        /// Every other builder passes 0 there, for reads and writes alike.
        /// </summary>
        public static class readMethod
        {
            public const byte normalRead = 0;
        }
    }
}
