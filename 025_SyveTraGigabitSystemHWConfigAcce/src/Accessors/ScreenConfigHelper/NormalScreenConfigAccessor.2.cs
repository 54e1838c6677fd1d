/*
 * Pushes the screen layout to the hardware. Scan board regions from the displays feed both the DVI
 * region helper and the port region helper, the package helper turns each result into write
 * packages, and the packages are sent one by one. Port packages are sent before DVI packages. The
 * first reply that is not OK, or any exception, ends the run with false.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Lct.Framework.Command;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.UI;
using SyveTra.GigabitSystem.Assistant;
using Nova.Message.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 普通型号 读取硬件屏幕配置访问者
    /// </summary>
    public class NormalScreenConfigAccessor : ScreenConfigAccessorBase
    {
        public NormalScreenConfigAccessor(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper, IGetPackageHelper getPackageHelper)
            : base(scanBDRegionHelper, dVIRegionHelper, portRegionHelper, getPackageHelper) 
        {
            
        }

        /// <summary>
        /// 发送屏配置信息至硬件
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <returns></returns>
        internal override bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            try
            {
                SendersScanBDRegion sendersScanBDRegion = _scanBDRegionHelper.GetSendersScanBDRegion(screenInfoList);
                // The DVI and port helpers are cast to their Normal concrete types, so a different
                // helper passed to the constructor raises InvalidCastException, which the catch
                // turns into false.
                SingleDVISendersDviRegion sendersDviRegion = (SingleDVISendersDviRegion)((NormalDVIRegionHelper)_dVIRegionHelper).GetSenderDviRegions(sendersScanBDRegion, senderReduInfoList);

                SendersPortRegionBase sendersPortRegion = ((NormalPortRegionHelper)_portRegionHelper).GetSendersPortRegion(sendersScanBDRegion, senderReduInfoList);

                // Port packages are built first and queued ahead of the DVI packages.
                List<PackageRequestWriteData> portPackageList = _getPackageHelper.GetportInfoWriteDatas(_com, sendersPortRegion, senderReduInfoList);

                List<PackageRequestWriteData> dviPackageList = _getPackageHelper.GetDVIRegionsWriteDatas(_com, sendersDviRegion, senderReduInfoList);

                List<PackageRequestWriteData> writepackageDataList = new List<PackageRequestWriteData>();
                if (portPackageList != null && portPackageList.Count != 0)
                {
                   writepackageDataList.AddRange( portPackageList);
                }
                if (dviPackageList != null && dviPackageList.Count != 0)
                {
                    writepackageDataList.AddRange(dviPackageList);
                }

                if (writepackageDataList != null && writepackageDataList.Count > 0)
                {
                    for (int i = 0; i < writepackageDataList.Count; i++)
                    {
                        PackageBase request = writepackageDataList[i];
                        // Sending is sequential and stops at the first failure. Packages already
                        // sent are not undone, so the hardware can be left partly updated when
                        // false is returned.
                        ResultData result = CommonMethod.SendPackage(SoftwareSystemType.GIGABIT, request);
                        if (result.ReplyPackageResult != ReplyPackageResult.OK)
                        {
                            return false;
                        }
                    }
                }

                // Also returns true when no packages were built at all.
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false rather than rethrown.
                Log.Log.LogException(ex);
                return false;
            }
        }

    }
}
