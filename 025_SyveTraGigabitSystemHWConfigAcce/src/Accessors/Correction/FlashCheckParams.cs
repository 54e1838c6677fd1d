/*
 * Holds UpdateCoefParams entries plus a count and an index; nothing here keeps them consistent
 * with the list.
 */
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
