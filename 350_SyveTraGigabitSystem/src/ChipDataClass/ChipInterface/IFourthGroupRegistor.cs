using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第4组寄存器接口
    /// </summary>
    public interface IFourthGroupRegistor
    {
        /// <summary>
        /// 得到第4组数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetFourthGroupBytes();

        /// <summary>
        /// 从第4组数据得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromFourthGroupBytes(byte[] data);

        /// <summary>
        /// 第4组的寄存器发送命令信息
        /// </summary>
        /// <returns>寄存器发送命令信息</returns>
        List<RegisterCmdInfo> GetFourthGroupCmdInfo();
        
        /// <summary>
        /// 寄存器组的数据长度
        /// </summary>
        int FourthDataLen { get; }

        /// <summary>
        /// 获取第4组寄存器数据的起始字节位置
        /// </summary>
        int FourthStartIndex { get; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        int FourthRegisterAddr { get; }
    }
}
