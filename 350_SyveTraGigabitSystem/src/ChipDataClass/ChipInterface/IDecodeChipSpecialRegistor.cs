using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 特殊参数的包及解析
    /// </summary>
    public interface IDecodeChipSpecialRegistor
    {
        /// <summary>
        /// 得到第五组数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetDecodeChipSpecialGroupBytes();

        /// <summary>
        /// 从第五组数据得到值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>成功或失败</returns>
        bool FromDecodeChipSpecialGroupBytes(byte[] data);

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
