using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 特殊组寄存器接口
    /// </summary>
    public interface ISpecialGroupRegistor
    {
        /// <summary>
        /// 得到特殊组数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetSpecialGroupBytes();

        /// <summary>
        /// 从特殊组数据得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromSpecialGroupBytes(byte[] data);

        /// <summary>
        /// 寄存器组的数据长度
        /// </summary>
        int SpecialDataLen { get; }

        /// <summary>
        /// 寄存器地址
        /// </summary>
        uint SpecialRegisterAddr { get; }
    }
}
