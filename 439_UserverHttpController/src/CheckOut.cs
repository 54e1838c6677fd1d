using System.Runtime.InteropServices;

namespace UserverHttpController
{
    /// <summary>
    /// 协议校验和格式体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct CheckOut
    {
        /// <summary>
        /// 包全体数据之和
        /// </summary>
        public ushort Value;
    }
}
