using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The brightness modes saved so far (ConstValue.BRIGHT_MODE_CONFIG_FILENAME): one item per
    /// brightness percentage; 276's mapping dialog adds them, 030's manual adjust looks them up.
    /// </summary>
    [Serializable]
    public class BrightModeMappings
    {
        public List<BrightModeMappingItem> BrightModeMappingList = new List<BrightModeMappingItem>();
    }
}
