using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// The validity code of a function card reading; None is the value before a reading is parsed.
    /// </summary>
    public enum InformationError
    {
        None = 0,
    }
}
