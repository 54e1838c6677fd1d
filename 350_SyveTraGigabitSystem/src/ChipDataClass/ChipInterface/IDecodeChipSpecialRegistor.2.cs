using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 和RdFifth一样也是定义的读寄存器，但专门用于大规格译码芯片
    /// </summary>
    public interface IDecodeChipSpecialRegistor
    {
        /// <summary>
        /// 大规格译码芯片用到的第五组数据的长度
        /// </summary>
        int SpecialDataLen { get; }

        /// <summary>
        /// 大规格译码芯片用到的第五组数据的地址
        /// </summary>
        uint SpecialRegisterAddr { get; }

        /// <summary>
	    /// 创造大规格译码芯片特殊寄存器群内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetDecodeChipSpecialGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第五组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第五组数据的内容</param>
        /// <returns></returns>
        bool FromDecodeChipSpecialGroupBytes(byte[] data);
    }
}
