using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第三组数据的注册器
    /// </summary>
    public interface IThirdGroupRegistor
    {
        /// <summary>
        /// 第三组数据的长度
        /// </summary>
        int ThirdDataLen { get; }

        /// <summary>
        /// 第三组数据的开始Index值
        /// </summary>
        int ThirdDataStartIndex { get; }


        /// <summary>
        /// 第三组数据的地址
        /// </summary>
        int ThirdRegisterAddr { get; }

        /// <summary>
	    /// 创造第三组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetThirdGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第三组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第三组数据的内容</param>
        /// <returns></returns>
        bool FromThirdGroupBytes(byte[] data);


        RegisterCmdInfo GetThirdGroupCmdInfo();
    }
}
