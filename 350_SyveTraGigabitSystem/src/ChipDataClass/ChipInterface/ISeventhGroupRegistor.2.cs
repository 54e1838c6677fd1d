using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第七组数据的注册器
    /// </summary>
    public interface ISeventhGroupRegistor
    {
        /// <summary>
        /// 第七组数据的长度
        /// </summary>
        int SeventhDataLen { get; }

        /// <summary>
        /// 第七组数据的开始Index值
        /// </summary>
        int SeventhStartIndex { get; }


        /// <summary>
        /// 第七组数据的地址
        /// </summary>
        int SeventhRegisterAddr { get; }

        /// <summary>
	    /// 创造第七组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetSeventhGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第七组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第七组数据的内容</param>
        /// <returns></returns>
        bool FromSeventhGroupBytes(byte[] data);


        /// <summary>
        /// Command describing how the seventh group is sent. Its length and address should match
        /// SeventhDataLen and SeventhRegisterAddr.
        /// </summary>
        RegisterCmdInfo GetSeventhGroupCmdInfo();
    }
}
