using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 特殊类型芯片的注册器
    /// </summary>
    public interface ISpecialGroupRegistor
    {
        /// <summary>
        /// 特殊芯片群数据的长度
        /// </summary>
        int SpecialDataLen { get; }

        /// <summary>
        /// 特殊芯片群数据的地址
        /// </summary>
        uint SpecialRegisterAddr { get; }

        /// <summary>
	    /// 创造特殊组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetSpecialGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的特殊组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">特殊组数据的内容</param>
        /// <returns></returns>
        bool FromSpecialGroupBytes(byte[] data);
    }
}
