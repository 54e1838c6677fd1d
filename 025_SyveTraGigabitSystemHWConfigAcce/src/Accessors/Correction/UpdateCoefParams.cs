/*
 * Groups a communication port, one LED display description and its coefficient entries, all
 * settable with no defaults.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction
{
    public class UpdateCoefParams
    {
        public string CommPort { get; set; }
        public ILEDDisplayInfo LedInfo { get; set; }
        public List<WriteCoefficientInfo> WriteCoefInfo { get; set; }
    }
}
