using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第六组数据的注册器
    /// </summary>
    public interface ISixthGroupRegistor
    {
        /// <summary>
        /// 第六组数据的长度
        /// </summary>
        int SixthDataLen { get; }

        /// <summary>
        /// 第六组数据的开始Index值
        /// </summary>
        int SixthStartIndex { get; }


        /// <summary>
        /// 第六组数据的地址
        /// </summary>
        int SixthRegisterAddr { get; }

        /// <summary>
	    /// 创造第六组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetSixthGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第六组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第六组数据的内容</param>
        /// <returns></returns>
        bool FromSixthGroupBytes(byte[] data);


        /// <summary>
        /// Command describing how the sixth group is sent. Its length and address should match
        /// SixthDataLen and SixthRegisterAddr.
        /// </summary>
        RegisterCmdInfo GetSixthGroupCmdInfo();
    }
}
