using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// The reserved byte of a request (reserved2), under the name one group of builders uses. Every
    /// other builder passes 0 there, for reads and writes alike.
    /// </summary>
    public enum OperateType
    {
        SystemRead = 0,
        SystemSet = 0,
    }
}
