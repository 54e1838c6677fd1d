using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第3组寄存器接口
    /// </summary>
    public interface IThirdGroupRegistor
    {
        /// <summary>
        /// 得到第3组数据
        /// </summary>
        /// <returns>数组</returns>
        byte[] GetThirdGroupBytes();

        /// <summary>
        /// 从第3组得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromThirdGroupBytes(byte[] data);

        /// <summary>
        /// 第3组的寄存器发送命令信息
        /// </summary>
        /// <returns>寄存器发送命令信息</returns>
        RegisterCmdInfo GetThirdGroupCmdInfo();
        
        /// <summary>
        /// 寄存器组的数据长度
        /// </summary>
        int ThirdDataLen { get; }

        /// <summary>
        /// 获取第3组寄存器数据的起始字节位置
        /// </summary>
        int ThirdDataStartIndex { get; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        int ThirdRegisterAddr { get; }
    }
}
