/*
 * Maps one special chip, by name and numeric type value, to its high- or low-active setting.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 特殊芯片高低有效类
    /// </summary>
    [Serializable]
    public class SpecialICHighOrLow
    {
        public string Name { get; set; }//芯片类型

        public int ChipTypeValue { get; set; }//芯片类型值

        public ChipEffectiveType EffectiveType { get; set; }//芯片高低有效
    }
}
