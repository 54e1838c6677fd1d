using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// The reserved byte of a request (reserved2), under the name one group of builders uses. Every
    /// other builder passes 0 there, for reads and writes alike.
    /// </summary>
    public static class ProtocolConstDefine
    {
        public const byte TYPE_PARAM_READ = 0;
        public const byte TYPE_PARAM_RW = 0;
    }
}
