using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 是否为控制系统（发送卡/控制器）：模组ID为已知的卡类型，且不是接收卡、多功能卡或未知设备。
        /// </summary>
        public static bool IsSystemController(int moduleID)
        {
            if (moduleID < 0 || moduleID > ushort.MaxValue || !Enum.IsDefined(typeof(NSCardType), (ushort)moduleID))
            {
                return false;
            }
            NSCardType cardType = (NSCardType)moduleID;
            return cardType != NSCardType.Scanner && cardType != NSCardType.FunctionCard && cardType != NSCardType.Unknown;
        }
    }
}
