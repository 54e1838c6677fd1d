using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 是否为HTTP大卡（0x96xx 系列的模组ID）：这类卡的软件空间须以 0xff 发送卡序号写入（dualport 切换），
        /// 升级包也按其格式（CompareRootJZ 对比文件）处理。
        /// </summary>
        /// <summary>
        /// 模组ID转换为控制系统类型：模组ID即卡类型的编码，未登记的ID为Unknown。
        /// </summary>
        public static NSCardType ModelIdToNSCarType(int moduleID)
        {
            if (moduleID < 0 || moduleID > ushort.MaxValue || !Enum.IsDefined(typeof(NSCardType), (ushort)moduleID))
            {
                return NSCardType.Unknown;
            }
            return (NSCardType)moduleID;
        }

        public static bool IsBigHttp(int moduleID)
        {
            return moduleID >= 0 && moduleID <= ushort.MaxValue && (moduleID >> 8) == 0x96;
        }
    }
}
