using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// UnknownAddr is the value the parsers give when a reply is missing (0xFF, as the other
    /// parsers use for no answer).
    /// </summary>
    public enum DeviceAddress
    {
        UnknownAddr = 0xFF,
    }
}
