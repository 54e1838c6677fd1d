/*
 * Carries the average temperature that the TemperatureAve strategy rule compares on AveValue;
 * Clone copies it.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 箱体温度平均值值
    /// </summary>
    public class TemperatureAveValue : ICloneable
    {
        public float AveValue { get; set; }
        public object Clone()
        {
            return new TemperatureAveValue() { AveValue = this.AveValue };
        }
    }
}
