/*
 * Sends the screen layout to sender hardware. Scan boards are grouped by sender, DVI and port; DVI
 * regions and port regions are derived from that grouping; the package helper turns both into
 * packets. The packets are then sent one at a time, and the first failed reply stops the run. All
 * processing goes through the four helpers handed to the constructor.
 */
#region using
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Lct.Framework.Common;
using SyveTra.GigabitSystem.Assistant;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
#endregion

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper
{
    /// <summary>
    /// 写屏配置型硬件访问类
    /// </summary>
    public class NormalScreenConfigAccessor : ScreenConfigAccessorBase
    {
        public NormalScreenConfigAccessor(IScanBDRegionHelper scanBDRegionHelper, IDVIRegionHelper dVIRegionHelper, IPortRegionHelper portRegionHelper, IGetPackageHelper getPackageHelper)
            : base(scanBDRegionHelper, dVIRegionHelper, portRegionHelper, getPackageHelper)
        {
        }

        /// <summary>
        /// 屏幕信息发送到硬件
        /// </summary>
        /// <param name="screenInfoList"></param>
        /// <param name="senderReduInfoList"></param>
        /// <returns></returns>
        internal override bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList, List<SenderRedundancyInfo> senderReduInfoList)
        {
            try
            {
                SendersScanBDRegion sendersScanBDRegion = _scanBDRegionHelper.GetSendersScanBDRegion(screenInfoList);

                // The DVI and port helpers are cast with as to their Normal types before the call.
                // Any other injected type turns into null, the call throws, and the catch below
                // returns false.
                SingleDVISendersDviRegion sendersDviRegion = (SingleDVISendersDviRegion)(_dVIRegionHelper as NormalDVIRegionHelper).GetSenderDviRegions(sendersScanBDRegion, senderReduInfoList);
                SendersPortRegionBase sendersPortRegion = (_portRegionHelper as NormalPortRegionHelper).GetSendersPortRegion(sendersScanBDRegion, senderReduInfoList);

                //拼装发送命令
                List<PackageRequestWriteData> packageRequestWriteDataDVIRegionsList = _getPackageHelper.GetportInfoWriteDatas(_com, sendersPortRegion, senderReduInfoList);
                List<PackageRequestWriteData> packageRequestWriteDataPortInfoList = _getPackageHelper.GetDVIRegionsWriteDatas(_com, sendersDviRegion, senderReduInfoList);

                //最终应该发送的数据
                List<PackageRequestWriteData> finalSendPackageList = new List<PackageRequestWriteData>();
                if (packageRequestWriteDataDVIRegionsList != null && packageRequestWriteDataDVIRegionsList.Count != 0)
                {
                    finalSendPackageList.AddRange(packageRequestWriteDataDVIRegionsList);
                }
                if (packageRequestWriteDataPortInfoList != null && packageRequestWriteDataPortInfoList.Count != 0)
                {
                    finalSendPackageList.AddRange(packageRequestWriteDataPortInfoList);
                }

                if (finalSendPackageList != null && finalSendPackageList.Count > 0)
                {
                    // Packets go out in list order. The first reply that is not Succeed returns
                    // false, and packets already sent stay applied. An empty list returns true
                    // with nothing sent.
                    for (int i = 0; i < finalSendPackageList.Count; i++)
                    {
                        PackageBase sendPackage = finalSendPackageList[i];
                        ResultData result = CommonMethod.SendPackage(SoftwareSystemType.GigabitSystem, sendPackage);
                        if (result.ReplyPackageResult != ReplyPackageResult.Succeed)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ee)
            {
                // Any exception along the way, including one thrown inside a helper, is logged and
                // reported as false.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Error(ee.ToString());
                return false;
            }
        }
    }
}
