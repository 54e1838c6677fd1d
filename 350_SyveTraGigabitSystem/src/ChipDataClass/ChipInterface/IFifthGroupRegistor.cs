using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第5组寄存器接口
    /// </summary>
    public interface IFifthGroupRegistor
    {
        /// <summary>
        /// 得到第五组数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetFifthGroupBytes();

        /// <summary>
        /// 从第五组数据得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromFifthGroupBytes(byte[] data);

        /// <summary>
        /// 第五组的寄存器发送命令信息
        /// </summary>
        /// <returns>寄存器发送命令信息</returns>
        RegisterCmdInfo GetFifthGroupCmdInfo();

        /// <summary>
        /// 寄存器组的数据长度
        /// </summary>
        int FifthDataLen { get; }

        /// <summary>
        /// 获取第五组寄存器数据的起始字节位置
        /// </summary>
        int FifthStartIndex { get; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        int FifthRegisterAddr { get; }
    }
}
