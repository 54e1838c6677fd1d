/*
 * Builds a screen configuration from the screen list and writes it to the hardware. Scan-board
 * regions are computed first, and DVI regions and port regions are both derived from them. Each
 * set of regions is turned into write packages, and the packages are sent one at a time over LCT.
 * The method returns false as soon as a send does not report success or anything throws.
 */
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    public class K16ScreenConfigAccessor : ScreenConfigAccessorBase
    {
        public K16ScreenConfigAccessor(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper, IGetPackageHelper getPackageHelper)
            : base(scanBDRegionHelper, dVIRegionHelper, portRegionHelper, getPackageHelper)
        {
        }

        /// <summary>
        /// Returns true when every package is acknowledged, and also when no packages were produced
        /// at all. The casts require the injected DVI and port helpers to be the Normal
        /// implementations; any other type throws InvalidCastException, which is caught below and
        /// turns into false.
        /// </summary>
        internal override bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            try
            {
                SendersScanBDRegion sendersScanBDRegion = _scanBDRegionHelper.GetSendersScanBDRegion(screenInfoList);
                SingleDVISendersDviRegion sendersDviRegionBase = (SingleDVISendersDviRegion)((NormalDVIRegionHelper)_dVIRegionHelper).GetSenderDviRegions(sendersScanBDRegion, senderReduInfoList);

                SendersPortRegionBase portRegionBase = ((NormalPortRegionHelper)_portRegionHelper).GetSendersPortRegion(sendersScanBDRegion,
                     senderReduInfoList);

                List<PackageRequestWriteData> packageRequestWriteDatas_Port = _getPackageHelper.GetportInfoWriteDatas(_com, portRegionBase,
                     senderReduInfoList);
                List<PackageRequestWriteData> packageRequestWriteDatas_DVI = _getPackageHelper.GetDVIRegionsWriteDatas(_com, sendersDviRegionBase,
                    senderReduInfoList);

                // Port packages are added before DVI packages, so they are also sent first. A null
                // or empty list from either helper is skipped.
                List<PackageRequestWriteData> packageRequestWriteDatas = new List<PackageRequestWriteData>();
                if (packageRequestWriteDatas_Port != null && packageRequestWriteDatas_Port.Count > 0)
                {
                    packageRequestWriteDatas.AddRange(packageRequestWriteDatas_Port);
                }
                if (packageRequestWriteDatas_DVI != null && packageRequestWriteDatas_DVI.Count > 0)
                {
                    packageRequestWriteDatas.AddRange(packageRequestWriteDatas_DVI);
                }
                if (packageRequestWriteDatas != null && packageRequestWriteDatas.Count > 0)
                {
                    for (int j = 0; j < packageRequestWriteDatas.Count; j++)
                    {
                        PackageBase packageRequestWriteData = packageRequestWriteDatas[j];
                        // Sending stops at the first reply that is not Success, so the packages
                        // after it are never sent.
                        if (CommonMethod.SendPackage(
                            SoftwareSystemType.LCT,
                            packageRequestWriteData).ReplyPackageResult != ReplyPackageResult.Success)
                        { return false; }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from region building, packaging or sending are logged and reported as
                // false, not rethrown.
                SystemLogCtrl.Error(ex.ToString());
                return false;
            }
        }
    }
}
