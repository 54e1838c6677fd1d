/*
 * Point-detect contract that holds a settable detection parameter. It yields the register write
 * commands, as RegisterCmdInfo entries, and the read commands, as ScanParamRegisterReadCmd
 * entries, used during point detection.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 检测模组
    /// 1.驱动芯片需要往不同的芯片比如 MBI5025/5026i/5035G/5037BG并且 可能有不同的时序设置，设置不同的registor
    /// </summary>
    public interface ISupportPointDetect
    {
        PointDetectParameter PointDetectParameter { get; set; }
        /// <summary>
        /// 获取扫描参数寻址方式或编码方式设置的寄存器集
        /// </summary>
        /// <returns></returns>
        List<RegisterCmdInfo> GetPointDetectRegistorCmdInfo();

        /// <summary>
        /// 点检测是读芯片信息
        /// </summary>
        /// <returns></returns>
        List<ScanParamRegisterReadCmd> GetPointDetectRegistorReadCmds();
    }
}
