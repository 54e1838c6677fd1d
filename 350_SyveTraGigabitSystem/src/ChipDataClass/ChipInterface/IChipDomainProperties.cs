using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// Combines current gain, point detection and the special register group for one chip domain.
    /// </summary>
    public interface IChipDomainProperties : ICurrentGainChip, ISupportPointDetect, ISpecialGroupRegistor
    {
        /// <summary>
        /// 多个芯片域使用给addr=0x02配置的标记
        /// </summary>
        string[] UseRegTagsAddr0x02 { get; }

        /// <summary>
        /// 是否使用   [外挂模组点检测]:对于一拖二、一拖四模组的检测参数算法不一拖多的算法不一样
        /// </summary>
        bool UsePointsDetectParams { get; }

        /// <summary>
        /// 是否支持电流增益  
        /// </summary>
        bool IsSupportCurrentGain { get; }


        /// <summary>
        /// 是否需要配置寄存器
        /// </summary>
        bool IsNeedConfigureRegister { get; }

        /// <summary>
        /// 步骤定义byte buffer   注：某些寄存器由软特更新，则通过此函数获取数据
        ///  string tag : 标记   一般  1R ，2R ，3R， 1G，2G，3B， 1B，2B，3B， 1CFG，2CFG,3CFG等
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        byte[] GetRegisterBufferByTag(string tag);

        /// <summary>
        /// 根据标记设置相应的寄存器集buffer内容
        /// </summary>
        /// <param name="data"></param>
        /// <param name="tag"></param>
        bool SetRegisterBufferByTag(string tag, byte[] data);

        /// <summary>
        /// 通过 scanReg[byte[]]数组索引获取 addr=0x02的寄存器byte[]数据
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        byte[] GetRegisterBufferByTagAddr02(int index);

        /// <summary>
        /// 发送电流增益寄存器集时使用
        /// </summary>
        /// <param name="tag"></param>
        /// <returns></returns>
        string GetSendGainCmdTag(string tag);

        /// <summary>
        /// 根据索引判断 addr=0x02的寄存器数据是否有效
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        bool IsRegAddr02VaildByIndex(int index);
    }
}
