using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第二组数据的注册器
    /// </summary>
    public interface ISecondGroupRegistor
    {
        /// <summary>
        /// 第二组数据的长度
        /// </summary>
        int SecondDataLen { get; }

        /// <summary>
        /// 第二组数据的开始Index值
        /// </summary>
        int SecondStartIndex { get; }


        /// <summary>
        /// 第二组数据的地址
        /// </summary>
        int SecondRegisterAddr { get; }

        /// <summary>
	    /// 创造第二组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetSecondGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第二组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第二组数据的内容</param>
        /// <returns></returns>
        bool FromSecondGroupBytes(byte[] data);


        /// <summary>
        /// Command describing how the second group is sent. Its length and address should match
        /// SecondDataLen and SecondRegisterAddr.
        /// </summary>
        RegisterCmdInfo GetSecondGroupCmdInfo();
    }
}
