using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 8位电流增益芯片
    /// </summary>
    public interface ICurrentGainChip
    {
        /// <summary>
        /// 电流增益
        /// </summary>
        int RedGain { get; set; }

        /// <summary>
        /// 电流增益
        /// </summary>
        int GreenGain { get; set; }

        /// <summary>
        /// 电流增益
        /// </summary>
        int BlueGain { get; set; }

        /// <summary>
        /// 电流增益
        /// </summary>
        int VRedGain { get; set; }

        /// <summary>
        /// Gain映射系数
        /// </summary>
        int GainMappingScale { get; set; }

        /// <summary>
        /// 电流增益及映射相关的值
        /// </summary>
        CurrentGainStepInfo CurrentGainStepInfo { get; set; }

        /// <summary>
        /// 电流增益转化为电流
        /// </summary>
        /// <param name="resitanceValue">电阻</param>
        /// <param name="currentGain">电流增益</param>
        /// <returns>电流</returns>
        float GetCurrentFromGain(float resitanceValue, float currentGain);

        /// <summary>
        /// 电流转化为电流增益
        /// </summary>
        /// <param name="resitanceValue">电阻</param>        
        /// <param name="current">电流</param>
        /// <returns>电流增益</returns>
        float GetGainFromCurrent(float resitanceValue, float current);

        /// <summary>
        /// 默认电流增益及寄存器值
        /// </summary>
        /// <param name="defalutStep">默认值步</param>        
        /// <param name="registorValue">寄存器值</param>
        /// <param name="currentGain">电流增益</param>
        void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain);

        /// <summary>
        /// 得到电流增益步和电流增益值
        /// </summary>
        /// <param name="registorValue">寄存器的值</param>        
        /// <param name="step">步进</param>
        /// <param name="currentGain">电流增益</param>
        void GetStepCurrentGain(int registorValue, out int step, out float currentGain);

        /// <summary>
        /// 计算制定增益范围
        /// </summary>
        /// <param name="maxGain">最大电流增益</param>
        /// <param name="minGain">最小电流增益</param>
        void GetGainRange(out float maxGain, out float minGain);

        /// <summary>
        /// 电流增益寄存器配置包数据，芯片相关
        /// </summary>
        /// <returns>电流增益寄存器配置包数据数组</returns>
        List<RegisterCmdInfo> GetCurrentGainSendCmds();
    }
}
