using System.Runtime.InteropServices;

namespace UserverHttpController
{
    /// <summary>
    /// 数据长度常量池
    /// </summary>
    internal class Global
    {
        /// <summary>
        /// 包头长度
        /// </summary>
        internal static readonly int G_PackageHeaderLength = Marshal.SizeOf(typeof(PackageHeader));

        /// <summary>
        /// 包尾长度
        /// </summary>
        internal static readonly int G_CheckOutLength = Marshal.SizeOf(typeof(CheckOut));
    }
}
