/*
 * Holds coefficient update parameters with a total count and current index, all settable.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class FlashCheckParams
    {
        public List<UpdateCoefParams> UpdateCoefs { get; set; }
        public int SumCount { get; set; }
        public int Index { get; set; }
    }
}
