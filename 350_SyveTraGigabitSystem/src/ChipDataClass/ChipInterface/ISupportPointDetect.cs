using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 点检接口
    /// </summary>
    public interface ISupportPointDetect
    {
        /// <summary>
        /// 得到寄存器的数据
        /// </summary>
        /// <returns>读写数据数组</returns>
        List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo();
       
        /// <summary>
        /// 点检设置
        /// </summary>
        PointDetectParameter PointDetectParameter { get; set; }

        /// <summary>
        /// 得到通过运行状态状态监测得到的坏点信息（电压异常坏点的检测）,第一套芯片
        /// </summary>
        /// <returns>读取的关键寄存器</returns>
        List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds();
    }
}
