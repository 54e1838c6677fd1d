/*
 * Carries the back-power error count that the BackPower strategy rule compares on
 * BackPowerErrorCount; Clone copies it.
 */
using System;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 后备电源值
    /// </summary>
    public class BackPowerValue : ICloneable
    {
        public int BackPowerErrorCount { get; set; }
        public object Clone()
        {
            return new BackPowerValue() { BackPowerErrorCount = this.BackPowerErrorCount };
        }
    }
}
