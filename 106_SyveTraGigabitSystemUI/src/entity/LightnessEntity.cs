using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.src.entity
{
    /// <summary>
    /// 除湿策略默认亮度 (written for the build: the tree does not hold this class): the brightness
    /// of the five stages in percent, one new list on each read. PLACEHOLDER values: the tree gives
    /// none (a rising ramp to full brightness).
    /// </summary>
    public class LightnessEntity
    {
        public List<int> DEHUMID_STRATEGY_lIGHTNESS_DEFAULT
        {
            get { return new List<int> { 20, 40, 60, 80, 100 }; }
        }
    }
}
