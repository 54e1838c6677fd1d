/*
 * Public-field bundle of a display list, a screen index and a coefficient list; lists start null,
 * index zero.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    /// <summary>
    /// Set DVI 标识
    /// </summary>
    public class DVIThreadPara
    {
        public List<ILEDDisplayInfo> ledDisplayList;
        public int screenIndex;
        public List<WriteCoefficientInfo> coefficientInfo;
    }
}
