using Nova.DMLayer.Common.Data;
using ProtocalLibComomon;

namespace FourthGenProtocolLib
{
    /// <summary>
    /// A fourth-generation request: the tag (TagAddr), the offset in the tag's data (-1 for the
    /// whole tag), the bytes to write (DataFour) or the length to read (Length).
    /// </summary>
    public class PackageRequestV4 : PackageRequest, IPackage
    {
    }
}
