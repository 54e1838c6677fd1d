/*
 * Bundles a display list, a screen index and a coefficient list into one object of public fields,
 * with no validation or defaults.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class DVIThreadPara
    {
        public List<ILEDDisplayInfo> ledDisplayList;
        public int screenIndex;
        public List<WriteCoefficientInfo> coefficientInfo;
    }
}
