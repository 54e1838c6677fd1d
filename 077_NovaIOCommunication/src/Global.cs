/*
 * Caches marshalled sizes of the header (18 bytes) and checksum (2 bytes) structs.
 */
using System.Runtime.InteropServices;

namespace Nova.IO.Communication
{
    internal class Global
    {
        internal static readonly int G_PackageHeaderLength = Marshal.SizeOf(typeof(PackageHeader));
        internal static readonly int G_CheckOutLength = Marshal.SizeOf(typeof(CheckOut));
    }
}
