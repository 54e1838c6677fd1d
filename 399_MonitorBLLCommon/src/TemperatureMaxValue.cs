/*
 * Carries the maximum temperature that the TemperatureMax strategy rule compares on MaxValue;
 * Clone copies it.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 温度监控值（用于相对）最大值
    /// </summary>
    public class TemperatureMaxValue : ICloneable
    {
        public float MaxValue { get; set; }

        public object Clone()
        {
            return new TemperatureMaxValue() { MaxValue = this.MaxValue };
        }
    }
}
