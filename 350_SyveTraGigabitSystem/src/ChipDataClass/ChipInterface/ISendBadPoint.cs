using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 发送坏点数据
    /// </summary>
    public interface ISendBadPoint
    {
        /// <summary>
        /// 获得寄存器数据
        /// </summary>
        /// <returns>读写数据数组</returns>
        List<BadPointSendRegister> GetSendBadPointRegisterCmdInfo();
    }
}
