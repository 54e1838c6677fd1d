using Nova.DMLayer.Common.Data;
using ProtocalLibComomon;

namespace ThirdGenProtocolLib
{
    /// <summary>
    /// A third-generation request: the scan-board register address (ScanboardAddr), the bytes
    /// to write (DataThree) or the length to read (Length), with the pause after it (SleepTime)
    /// and its time-outs.
    /// </summary>
    public class PackageRequestV3 : PackageRequest, IPackage
    {
    }
}
