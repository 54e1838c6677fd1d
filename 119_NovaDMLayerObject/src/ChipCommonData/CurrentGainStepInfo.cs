using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.DMLayer.Object.ChipCommonData
{
    /// <summary>
    /// 当前增益步长信息
    /// </summary>
    public class CurrentGainStepInfo
    {
        /// <summary>
        /// 总步数
        /// </summary>
        public int TotalStep = 0;
        /// <summary>
        /// 增益的寄存器索引
        /// </summary>
        public int RegIndexOfGain = 0;
        /// <summary>
        /// 增益
        /// </summary>
        public ushort GainSetFlag = 0;

        /// <summary>
        /// 步数与增益的映射关系
        /// </summary>
        public Dictionary<int, RegistorGainMapping> GainStepMapping = new Dictionary<int, RegistorGainMapping>();



        /// <summary>
        /// 将当前增益值转为寄存器值
        /// </summary>
        /// <param name="gain"></param>
        /// <returns></returns>
        public ushort CurrentGainToRegValue(ushort gain)
        {
            ushort result;
            // Steps are walked in ascending key order, and the first step at or above gain wins,
            // so values round up. With keys 10, 20 and 30, a gain of 15 yields the register value
            // of step 20. Above the last key, the entry with the highest key is used; an empty map
            // yields 0.
            var gainList = GainStepMapping.ToList().OrderBy(o => o.Key);
            foreach (var item in gainList)
            {
                if (item.Key == gain)
                {
                    result = (ushort)item.Value.RegistorValue;
                    return result;
                }
                else if (item.Key > gain)
                {
                    result = (ushort)item.Value.RegistorValue;
                    return result;
                }
            }
            result = (ushort)(gainList.LastOrDefault().Value?.RegistorValue ?? 0);
            return result;
        }

        /// <summary>
        /// 将寄存器值转为当前增益值
        /// </summary>
        /// <param name="regValue"></param>
        /// <returns></returns>
        public ushort RegValueToCurrentGain(ushort regValue)
        {
            ushort result;
            // This is the reverse lookup. Entries are walked by ascending register value, and the
            // first register at or above regValue wins. Above every register, the key of the entry
            // with the highest register is returned; an empty map yields 0. Keys are cast to ushort.
            var gainList = GainStepMapping.ToList().OrderBy(o => o.Value.RegistorValue);
            foreach (var item in gainList)
            {
                if (item.Value.RegistorValue == regValue)
                {
                    result = (ushort)item.Key;
                    return result;
                }
                else if (item.Value.RegistorValue > regValue)
                {
                    result = (ushort)item.Key;
                    return result;
                }
            }
            result = (ushort)gainList.LastOrDefault().Key;
            return result;
        }

    }

    /// <summary>
    /// 当前增益值和对应的寄存器值
    /// </summary>
    public class RegistorGainMapping
    {
        public float CurrentGain;
        public int RegistorValue;
    }
}
