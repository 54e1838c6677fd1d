using System.Runtime.InteropServices;

namespace Nova.IO.Communication
{
    /// <summary>
    /// 三代协议验证码
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    public struct CheckOut
    {
        //
        // 摘要:
        //     校验和数据
        public ushort Value;
    }
}
