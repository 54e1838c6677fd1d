/*
 * Turns one sender's port regions or DVI regions into lists of write packets for the port named by
 * com, with the sender redundancy info passed alongside. The port overload takes the
 * SendersPortRegionBase that IPortRegionHelper returns.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public interface IGetPackageHelper
    {
        /// <summary>
        /// 获取一张发送卡所有端口数据写包
        /// </summary>
        List<PackageRequestWriteData> GetportInfoWriteDatas(string com, SendersPortRegionBase sendersPortRegion, List<SenderRedundancyInfo> senderReduInfoList);

        /// <summary>
        /// 获取一张发送卡所有DVI区域数据写包
        /// </summary>
        List<PackageRequestWriteData> GetDVIRegionsWriteDatas(string com, SingleDVISendersDviRegion sendersDviRegion, List<SenderRedundancyInfo> senderReduInfoList);
    }
}
