using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 第7组寄存器接口
    /// </summary>
    public interface ISeventhGroupRegistor
    {
        /// <summary>
        /// 第7组需要发送的数据的长度
        /// </summary>
        int SeventhDataLen { get; }

        /// <summary>
        /// 第7组发送数据在数组中存放的开始字节位置
        /// </summary>
        int SeventhStartIndex { get; }

        /// <summary>
        /// 第7组寄存器的地址
        /// </summary>
        int SeventhRegisterAddr { get; }

        /// <summary>
        /// 得到寄存器数据数组
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetSeventhGroupBytes();

        /// <summary>
        /// 从数据中解析值
        /// </summary>
        /// <param name="data">数据</param>
        /// <returns>True成功，false失败</returns>
        bool FromSeventhGroupBytes(byte[] data);

        /// <summary>
        /// 得到第7组寄存器数据RegisterCmdInfo对象
        /// </summary>
        /// <returns>RegisterCmdInfo数据对象</returns>
        RegisterCmdInfo GetSeventhGroupCmdInfo();
    }
}
