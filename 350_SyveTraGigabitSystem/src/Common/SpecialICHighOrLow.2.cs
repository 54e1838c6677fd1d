/*
 * Serializable record pairing a name with an integer chip type value and a ChipEffectiveType; it
 * has no behaviour of its own.
 */
using System;
using SyveTra.Common.Language;
using SyveTra.GigabitSystem.ProtocolEnum;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 量产IC自动识别高低位数据
    /// </summary>
    [Serializable]
    public class SpecialICHighOrLow
    {
        public string Name { get; set; }

        public int ChipTypeValue { get; set; }

        public ChipEffectiveType EffectiveType { get; set; }
    }
}
