using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 是否为HTTP大卡（0x96xx 系列的模组ID）：这类卡的软件空间须以 0xff 发送卡序号写入（dualport 切换），
        /// 升级包也按其格式（CompareRootJZ 对比文件）处理。
        /// </summary>
        public static bool IsBigHttp(int moduleID)
        {
            return moduleID >= 0 && moduleID <= ushort.MaxValue && (moduleID >> 8) == 0x96;
        }
    }
}
