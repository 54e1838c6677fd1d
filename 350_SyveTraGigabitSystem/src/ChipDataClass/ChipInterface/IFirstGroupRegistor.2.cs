using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    // 6021驱动芯片手册编号V1.0.0
    public interface IFirstGroupRegistor
    {
        /// <summary>
        /// 第一组数据的长度
        /// </summary>
        int FirstDataLen { get; }

        /// <summary>
        /// 第一组数据的开始Index值
        /// </summary>
        int FirstStartIndex { get; }

        /// <summary>
        /// 第一组数据的地址值
        /// </summary>
        int FirstRegisterAddr { get; }

        /// <summary>
	    /// 创造第一组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetFirstGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第一组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第一组数据的内容</param>
        /// <returns></returns>
        bool FromFirstGroupBytes(byte[] data);


        /// <summary>
        /// Command describing how the first group is sent. Its length and address should match
        /// FirstDataLen and FirstRegisterAddr.
        /// </summary>
        RegisterCmdInfo GetFirstGroupCmdInfo();
    }
}
