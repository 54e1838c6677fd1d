/*
 * Records the computed loaded area for one sender card port, given by byte indexes; the default
 * Rectangle is all zeros.
 */
using System.Drawing;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 记录发送卡某个光口计算出来的加载区域
    /// </summary>
    public class SenderPortLoadedAreaInfo
    {
        public byte SenderIndex = 0;
        public byte PortIndex = 0;
        /// <summary>
        /// 改发送卡光口相应的加载区域
        /// </summary>
        public Rectangle LoadedArea = new Rectangle();
    }
}
