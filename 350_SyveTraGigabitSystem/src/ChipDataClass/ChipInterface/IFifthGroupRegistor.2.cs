using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第五组数据的注册器
    /// </summary>
    public interface IFifthGroupRegistor
    {
        /// <summary>
        /// 第五组数据的长度
        /// </summary>
        int FifthDataLen { get; }

        /// <summary>
        /// 第五组数据的开始Index值
        /// </summary>
        int FifthStartIndex { get; }

        /// <summary>
        /// 第五组数据的地址
        /// </summary>
        int FifthRegisterAddr { get; }

        /// <summary>
	    /// 创造第五组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetFifthGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第五组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第五组数据的内容</param>
        /// <returns></returns>
        bool FromFifthGroupBytes(byte[] data);

        /// <summary>
        /// Command describing how the fifth group is sent. Its length and address should match
        /// FifthDataLen and FifthRegisterAddr.
        /// </summary>
        RegisterCmdInfo GetFifthGroupCmdInfo();
    }
}
