/*
 * Maps gain step numbers to pairs of a current gain in mA and its driver-chip register value.
 * TotalStep is a separate field and is not derived from the dictionary's count.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class CurrentGainStepInfo
    {
        public int TotalStep=0;
        public Dictionary<int, RegistorGainMapping> GainStepMapping = new Dictionary<int, RegistorGainMapping>();
    }

    public class RegistorGainMapping
    {
        /// <summary>
        /// 单位mA。
        /// </summary>
        public float CurrentGain;
        /// <summary>
        /// 电流增益对应的驱动IC寄存器值。
        /// </summary>
        public int RegistorValue;
    }
}
