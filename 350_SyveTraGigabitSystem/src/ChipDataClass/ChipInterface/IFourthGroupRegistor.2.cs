using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第四组数据的注册器
    /// </summary>
    public interface IFourthGroupRegistor
    {
        /// <summary>
        /// 第四组数据的长度
        /// </summary>
        int FourthDataLen { get; }

        /// <summary>
        /// 第四组数据的开始Index值
        /// </summary>
        int FourthStartIndex { get; }


        /// <summary>
        /// 第四组数据的地址
        /// </summary>
        int FourthRegisterAddr { get; }

        /// <summary>
	    /// 创造第四组数据内容的buffer
	    /// </summary>
        /// <returns></returns>
        byte[] GetFourthGroupBytes();

        /// <summary>
        /// 根据智能控制板传过来的第四组数据填充到扫描板属性
        /// </summary>
        /// <param name="data">第四组数据的内容</param>
        /// <returns></returns>
        bool FromFourthGroupBytes(byte[] data);


        /// <summary>
        /// Unlike the other groups, the fourth group returns a list of commands, so it may be sent
        /// in several parts.
        /// </summary>
        List<RegisterCmdInfo> GetFourthGroupCmdInfo();
    }
}
