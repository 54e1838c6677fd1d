using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第2组寄存器接口
    /// </summary>
    public interface ISecondGroupRegistor
    {
        /// <summary>
        /// 得到第2组数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetSecondGroupBytes();

        /// <summary>
        /// 从第2组数据得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromSecondGroupBytes(byte[] data);

        /// <summary>
        /// 第2组的寄存器发送命令信息
        /// </summary>
        /// <returns>寄存器发送命令信息</returns>
        RegisterCmdInfo GetSecondGroupCmdInfo();
        
        /// <summary>
        /// 寄存器组的数据长度
        /// </summary>
        int SecondDataLen { get; }

        /// <summary>
        /// 获取第2组寄存器数据的起始字节位置
        /// </summary>
        int SecondStartIndex { get; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        int SecondRegisterAddr { get; }
    }
}
