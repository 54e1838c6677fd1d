/*
 * Builds the senders' DVI regions from their scan board regions, given the sender redundancy info
 * list.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public interface IDVIRegionHelper
    {
        SendersDviRegionBase GetSenderDviRegions(SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList);
    }
}
