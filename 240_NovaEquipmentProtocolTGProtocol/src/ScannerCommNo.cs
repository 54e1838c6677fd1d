using System;

namespace Nova.Equipment.Protocol.TGProtocol
{
    /// <summary>
    /// The device-type byte of a request, under the name one group of builders uses: 0 is the
    /// sending card, 1 a receiving (scan) card behind a port, 2 a function card behind a receiving
    /// card, as the other builders pass them.
    /// </summary>
    public enum ScannerCommNo
    {
        Comm = 1,
    }
}
