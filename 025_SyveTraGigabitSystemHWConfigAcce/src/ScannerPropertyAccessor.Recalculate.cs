/*
 * Handles the write and recalculate steps of the scanner property accessor. A write-complete
 * handler records any failed request in a shared flag and starts polling once the run-line-table
 * request finishes. SendRecaculateParams opens a special package, then queues one recalculate
 * request per board position. Only the last of these is tagged as the completion request. The
 * results are forwarded through InvokeCallBack or raised as the OnScannerPropertySendComplete
 * event with the selected port and tagObj.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Nova.Message.Common;
using Nova.IO.Port;

using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor : HWConfigAccessorBase
    {
        /// <summary>
        /// 命令写结束回调函数（配置写函数中设置了该回调，要求所有请求必须写）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnWriteCompleteRequest_SetScanBoardRunLineTableNew(object sender, CompletePackageRequestEventArgs e)
        {
            // Any one of the three checks failing sets _bWriteFailed; this handler only ever sets
            // it, so a single bad request marks the whole write as failed.
            if (e.Request.PackResult != PackageResults.ok
        || e.Request.CommResult != CommResults.COMM_COMPLETED || e.Request.AckCode != (byte)AckResults.ok)
            {
                _bWriteFailed = true;
            }

            // Polling starts when the request tagged "SetScanBoardRunLineTableNew" completes,
            // whether or not it failed.
            if (e.Request.Tag == "SetScanBoardRunLineTableNew")
            {
                StartPollingScannerAccessor();
            }
        }


        private void ScannerPropertyAccessorResCallBack(WriteConfigRes res)
        {
            InvokeCallBack(res);
        }

        private void NotifyScannerPropertySendComplete(WriteConfigRes result)
        {
            if (OnScannerPropertySendComplete != null)
            {
                // The warning is logged only when the event has subscribers.
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Warn("ScannerPropertyAccessor:NotifyScannerPropertySendComplete:" + result.ToString());
                OnScannerPropertySendComplete(this, new ScannerPropertySendCompleteEventArgs() { ComPort = SelectedPortName, ConfigResult = result, Tag = tagObj });
            }
        }

        private void ResetCabinetInfo(ref ScanBoardProperty scanBoardProp)
        {
            //非常规箱体、通用异型箱体、IR智能箱体的箱体中的模组，列表中存储的模块信息和标准LED模块参数信息完全相同
            if (!scanBoardProp.IsIrRegular || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.CommonIrRegular
                || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.CommonIrSmartIr)
            {
                scanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();

                IrRegularCabinetProperty.ModuleInIrRegularCabinet mod = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                mod.ModuleProperty = scanBoardProp.StandardLedModuleProp;
                scanBoardProp.IrCabinetProp.ModuleListInCabinet.Add(mod);
            }
        }

        private bool SendRecaculateParams(bool bBroadcast, List<SyveTra.GigabitSystem.Common.ScanBoardPosition> scanBdPositionList)
        {
            string tagStr = "";

            // The special package timeout is the RECACULATE_PARAMS constant plus 2.
            SpecialPackageRequest specialPackageRequest = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID,
                (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS + 2));
            int reqRow;

            // When _isRecordNoSend is set, the start request is skipped but the per-board requests
            // are still queued; a failed start request returns false before any of them is sent.
            if (!_isRecordNoSend)
            {
                if (!_serverProxy.SendStartRequestSpecialPacke(specialPackageRequest, out reqRow))
                {
                    return false;
                }
            }


            for (int i = 0; i < scanBdPositionList.Count; i++)
            {
                SyveTra.GigabitSystem.Common.ScanBoardPosition scanBdPosition = scanBdPositionList[i];
                byte senderIndex = 0;
                byte scanBdPortIndex = 0;
                ushort scanBdIndex = 0;
                // A -1 at any level makes that level and every level below it a wildcard: 255 for
                // sender and port, 65535 for board. For example, SenderIndex 2 with PortIndex -1
                // sends (2, 255, 65535).
                if (scanBdPosition.SenderIndex == -1)
                {
                    senderIndex = 255;
                    scanBdPortIndex = 255;
                    scanBdIndex = 65535;

                    // _scanerPosition is overwritten on every pass, so after the loop it holds the
                    // last position in the list.
                    _scanerPosition.SenderIndex = 255;
                    _scanerPosition.PortIndex = 255;
                    _scanerPosition.ScanBdIndex = 65535;
                }
                else if (scanBdPosition.PortIndex == -1)
                {
                    senderIndex = (byte)scanBdPosition.SenderIndex;
                    scanBdPortIndex = 255;
                    scanBdIndex = 65535;

                    _scanerPosition.SenderIndex = (byte)scanBdPosition.SenderIndex;
                    _scanerPosition.PortIndex = 255;
                    _scanerPosition.ScanBdIndex = 65535;
                }
                else if (scanBdPosition.ScanBdIndex == -1)
                {
                    senderIndex = (byte)scanBdPosition.SenderIndex;
                    scanBdPortIndex = (byte)scanBdPosition.PortIndex;
                    scanBdIndex = 65535;

                    _scanerPosition.SenderIndex = (byte)scanBdPosition.SenderIndex;
                    _scanerPosition.PortIndex = (byte)scanBdPosition.PortIndex;
                    _scanerPosition.ScanBdIndex = 0;
                }
                else
                {
                    senderIndex = (byte)scanBdPosition.SenderIndex;
                    scanBdPortIndex = (byte)scanBdPosition.PortIndex;
                    scanBdIndex = (ushort)scanBdPosition.ScanBdIndex;

                    _scanerPosition.SenderIndex = (byte)scanBdPosition.SenderIndex;
                    _scanerPosition.PortIndex = (byte)scanBdPosition.PortIndex;
                    _scanerPosition.ScanBdIndex = (ushort)scanBdPosition.ScanBdIndex;
                }

                // Only the final request carries the "_Complete" tag, which lets the completion
                // handler tell the end of the batch apart from the rest. An empty list queues
                // nothing and still returns true.
                if (i == scanBdPositionList.Count - 1)
                {
                    tagStr = "SetRecaculateParameter_Complete";
                }
                else
                {
                    tagStr = "SetRecaculateParameter";
                }

                PackageRequestWriteData req = TGProtocolParser.SetRecaculateParameter(
                    _selectedPortName,
                    senderIndex, scanBdPortIndex, scanBdIndex,
                    _sendRecaculateTimeOut,
                    tagStr,
                    bBroadcast,
                    0, null,
                    new CompletePackageRequestEventHandler(OnWriteCompleteRequest));
                // Reserved2 ties each request to the recalculate special package opened above.
                req.Reserved2 = SpecialPackID.RECACULATE_PARAMS_ID;
                SendRequestWritePack(req, 2000);
            }

            // True means the requests were queued; their outcomes arrive later through
            // OnWriteCompleteRequest.
            return true;
        }
    }
}
