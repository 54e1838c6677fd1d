using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// FPGA发出包后，智能控制板有几种响应模式：（1)发送读命令拿结果 （2）发送配置命令，读串口，根据组合枚举值
    /// 如返回1表示发送成功，则表示发送成功后不用再发送读命令；
    /// </summary>
    public interface ISendBadPoint
    {


        /// <summary>
        /// 获取发送坏点时寄存器集
        /// </summary>
        /// <returns></returns>
        List<BadPointSendRegister> GetSendBadPointRegisterCmdInfo();
    }
}
