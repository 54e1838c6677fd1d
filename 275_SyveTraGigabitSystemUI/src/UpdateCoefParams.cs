/*
 * Groups a communication port, one display's info and its coefficient write list as settable
 * values.
 */
using System.Collections.Generic;

using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    public class UpdateCoefParams
    {
        public string CommPort { get; set; }
        public ILEDDisplayInfo LedInfo { get; set; }
        public List<WriteCoefficientInfo> WriteCoefInfo { get; set; }
    }
}
