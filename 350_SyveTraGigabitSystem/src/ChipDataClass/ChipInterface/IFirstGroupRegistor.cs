using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第1组寄存器接口
    /// </summary>
    public interface IFirstGroupRegistor
    {
        /// <summary>
        /// 得到第1组的数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetFirstGroupBytes();

        /// <summary>
        /// 从第1组数据得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromFirstGroupBytes(byte[] data);
        
        /// <summary>
        /// 第1组的寄存器发送命令信息
        /// </summary>
        /// <returns>寄存器发送命令信息</returns>
        RegisterCmdInfo GetFirstGroupCmdInfo();
        
        /// <summary>
        /// 寄存器组的数据长度
        /// </summary>
        int FirstDataLen { get; }

        /// <summary>
        /// 获取第1组寄存器数据的起始字节位置
        /// </summary>
        int FirstStartIndex { get; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        int FirstRegisterAddr { get; }
    }
}
