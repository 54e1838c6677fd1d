/*
 * Current-gain contract for a chip: per-color gain values, a mapping scale and a step description.
 * It converts between gain and current for a given resistance, and reports default, per-step and
 * range values through out parameters. It also yields the register commands used to send the
 * gains.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    // 其中有一些特定的属性（比如RedCurrentGain 等）仅是为了保证本期的协议测试兼容而设置的
    // 后续构建将去掉 强类型的 接口，代之以基于对象的电流增益接口
    public interface ICurrentGainChip
    {
        int RedGain { get; set; }

        int GreenGain { get; set; }

        int BlueGain { get; set; }

        int VRedGain { get; set; }

        int GainMappingScale { get; set; }

        /// <summary>
        /// 获取电流增益系数的界面显示描述
        /// 核心内容主要包括：
        /// ==> 挡位数、各个电压下的增益系数范围
        /// </summary>
        CurrentGainStepInfo CurrentGainStepInfo { get; set; }

        /// <summary>
        /// 根据阻值和电流增益读取电流数值
        /// </summary>
        /// <param name="resistanceType">阻值代码</param>
        /// <param name="currentGain">芯片的电流增益系数</param>
        /// <returns>与资源文件确令的真实电流值</returns>
        float GetCurrentFromGain(float resitanceValue, float currentGain);

        /// <summary>
        /// 根据阻值和期望的电流数值读取电流增益代码
        /// </summary>
        /// <param name="resitanceType">阻值代码</param>
        /// <param name="current">期望的电流增益数值</param>
        /// <returns>与芯片写入的电流增益代码值</returns>
        float GetGainFromCurrent(float resitanceValue, float current);

        /// <summary>
        /// Returns three related values at once: the default step, its register value and the
        /// matching gain.
        /// </summary>
        void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain);

        /// <summary>
        /// Maps a raw register value back to its step index and gain.
        /// </summary>
        void GetStepCurrentGain(int registorValue, out int step, out float currentGain);

        /// <summary>
        /// Note the out order: maximum first, then minimum.
        /// </summary>
        void GetGainRange(out float maxGain, out float minGain);

        List<RegisterCmdInfo> GetCurrentGainSendCmds(); // 发送电流增益的命令集
    }
}
