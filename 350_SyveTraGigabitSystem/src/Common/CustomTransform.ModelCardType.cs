using System;

namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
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
    }
}
