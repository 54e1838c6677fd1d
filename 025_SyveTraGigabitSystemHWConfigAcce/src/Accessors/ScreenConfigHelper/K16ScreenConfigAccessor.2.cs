/*
 * Sends the screen layout to the hardware. It derives scan-board regions from the display list and
 * turns them into DVI and port regions through the injected helpers. It then builds write-data
 * packages for the ports and for the DVI regions and sends them one at a time. Sending stops at
 * the first reply that is not a success. Any exception is logged and the method reports false, so
 * callers only ever see a boolean outcome.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using Nova.Message.Common;
using MultiScreenCorrectionFileOperate;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.Message.Client;
using Nova.Lct.Framework.Common;
using Nova.Lct.Framework.Common.Extension;
using Nova.Lct.Framework.Common.Log;
using Nova.Lct.Framework.Common.Log.LogProxy;
using Nova.Lct.Framework.Global;
using SyveTra.GigabitSystem.DataClass;
using Newtonsoft.Json;
using Evtavo.Platform.DAL.Player.Access;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.HybridMultiConfigAccessor.FileOperate;
using SyveTra.Assistant;
using static SyveTra.GigabitSystem.Common.HWConfig;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.ScreenConfigHelper;

/// <summary>
/// 网格整屏化校正文件设置
/// </summary>
public class K16ScreenConfigAccessor : ScreenConfigAccessorBase
{
    /// <summary>
    /// Every helper is passed straight to the base class, which keeps them in the fields used
    /// below, such as _scanBDRegionHelper and _getPackageHelper.
    /// </summary>
    public K16ScreenConfigAccessor(IScanBDRegionHelper scanBDRegionHelper,
        IDVIRegionHelper dVIRegionHelper,
        IPortRegionHelper portRegionHelper,
        IGetPackageHelper getPackageHelper) : base(scanBDRegionHelper, dVIRegionHelper, portRegionHelper, getPackageHelper)
    {
    }

    /// <summary>
    /// 内部发送屏体信息 LED屏体信息列表 -> SendScreenInfoToHW
    /// </summary>
    internal override bool SendScreenInfoToHW(List<ILEDDisplayInfo> screenInfoList,List<SenderRedundancyInfo> senderReduInfoList)
    {
        try
        {
            //1.检查屏体数据结构 DVI、PORT
            SendersScanBDRegion? sendersScanBDRegion = this._scanBDRegionHelper.GetSendersScanBDRegion(screenInfoList);
            // The DVI and port helpers are cast to their Normal* concrete types. Injecting any
            // other implementation throws InvalidCastException here, which the catch below turns
            // into false. A null region from NormalDVIRegionHelper (empty scan-board input) passes
            // through the cast unchanged.
            SingleDVISendersDviRegion? sendersDviRegion = (SingleDVISendersDviRegion)((NormalDVIRegionHelper)_dVIRegionHelper).GetSenderDviRegions(sendersScanBDRegion!, senderReduInfoList)!;
            SendersPortRegionBase? sendersPortRegion = ((NormalPortRegionHelper)_portRegionHelper).GetSendersPortRegion(sendersScanBDRegion!, senderReduInfoList);
            //3.组织写数据报文
            //- 设置port信息数据包
            List<PackageRequestWriteData>? portInfoWriteDatas = _getPackageHelper.GetportInfoWriteDatas(_com, sendersPortRegion!, senderReduInfoList);

            //- 设置dvi信息数据包
            List<PackageRequestWriteData>? DVIRegionsWriteDatas = _getPackageHelper.GetDVIRegionsWriteDatas(_com, sendersDviRegion!, senderReduInfoList);

            //处理发送屏体信息列表，以便后续操作
            List<PackageRequestWriteData>? HWPackages = new List<PackageRequestWriteData>();
            // Port packages are added before DVI packages, so the hardware receives every port
            // setting before any DVI setting. A null or empty list from the package helper just
            // contributes nothing.
            if (portInfoWriteDatas is not null && portInfoWriteDatas.Count != 0)
            {
                HWPackages.AddRange(portInfoWriteDatas);
            }
            if (DVIRegionsWriteDatas is not null && DVIRegionsWriteDatas.Count != 0)
            {
                HWPackages.AddRange(DVIRegionsWriteDatas);
            }
            //4. 发送设置DVI包 和 设置port包
            if (HWPackages is not null && HWPackages.Count > 0)
            {
                // Packages are sent synchronously in list order. On the first failed reply the
                // method returns at once, so later packages are never sent while earlier ones stay
                // applied on the hardware.
                for (int i = 0; i < HWPackages.Count; i++)
                {
                    PackageBase packageRequest = HWPackages[i];
                    //5. 接收成功响应包
                    ResultData resultData = CommonMethod.SendPackage(SoftwareSystemType.LCT, packageRequest);
                    if (resultData.ReplyPackageResult != PackageResults.Success)
                    {
                        return false;
                    }
                }
            }

            // True is also returned when no packages were built at all, for example when both
            // helpers produced nothing.
            return true;
        }
        catch (Exception ex)
        {
            // Exceptions are not rethrown; the caller sees only the false result.
            Log.LogException(ex);
            return false;
        }
    }

}
