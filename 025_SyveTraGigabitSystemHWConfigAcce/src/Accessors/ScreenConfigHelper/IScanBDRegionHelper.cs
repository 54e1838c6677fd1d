/*
 * Collects the senders' scan board regions from the display list; the port and DVI region helpers
 * take this result as input.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public interface IScanBDRegionHelper
    {
        SendersScanBDRegion GetSendersScanBDRegion(List<ILEDDisplayInfo> screenInfoList);
    }
}
