/*
 * Derives the senders' port regions from their scan board regions and redundancy info;
 * GetportInfoWriteDatas takes the result as input.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public interface IPortRegionHelper
    {
        SendersPortRegionBase GetSendersPortRegion(SendersScanBDRegion sendersScanBDRegion, List<SenderRedundancyInfo> senderReduInfoList);
    }
}
