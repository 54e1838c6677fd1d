/*
 * Handles the results of scanner-board writes and sends recalculate-parameter requests. The
 * write-complete handler sets _bWriteFailed on any bad result and starts polling once the
 * run-line-table write finishes. Results and completion are passed on to callers through
 * InvokeCallBack and the OnScannerPropertySendComplete event, which carries SelectedPortName and
 * tagObj. SendRecaculateParams first opens a special package, unless _isRecordNoSend is set. It
 * then queues one write per board position and updates the shared _scanerPosition as it goes.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;
using ScanBoardConfig;
using SyveTra.GigabitSystem.HardwareFile;
using SyveTra.GigabitSystem.DataConverter;
using SyveTra.GigabitSystem.Assistant;
using Newtonsoft.Json;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Com;
using RSG;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    public partial class ScannerPropertyAccessor:HWConfigAccessorBase
    {
        private void OnWriteCompleteRequest_SetScanBoardRunLineTableNew(object sender, CompletePackageRequestEventArgs e)
        {
            // A packing failure, a communication failure or a nonzero acknowledgement code each
            // counts as failure. The flag is only set here and is never cleared, so one failed
            // request marks the whole sequence as failed.
            if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.Succeeded||e.Request.AckCode!=0)
            {
                _bWriteFailed = true;
            }
            // Polling starts only for the request with this exact tag, and it starts whether or
            // not the write failed.
            if (e.Request.Tag== "SetScanBoardRunLineTableNew")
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
            // With no subscribers, nothing is logged and no event is raised.
            if (null != OnScannerPropertySendComplete)
            {
                SyveTra.GigabitSystem.Log.SystemLogCtrl.Warn("ScannerPropertyAccessor:NotifyScannerPropertySendComplete:" + result.ToString());
                OnScannerPropertySendComplete(this, new ScannerPropertySendCompleteEventArgs() { ComPort = SelectedPortName, ConfigResult = result,Tag=tagObj });
            }
        }

        /// <summary>
        /// 为了保持与旧版软件（ScanBoardProperty.xml）兼容性，这里做特殊处理。
        /// </summary>
        /// <param name="scanBoardProp"></param>
        private void ResetCabinetInfo(ref ScanBoardProperty scanBoardProp)
        {
            // The cabinet is rebuilt unless the board is irregular with a mode other than
            // Horizontal_2 and other than Regular. For example, IsIrRegular true with mode
            // Horizontal_2 makes the inner test false, so the negation is true and the cabinet is
            // reset. Irregular boards in any other non-Regular mode keep their cabinet data.
            if (!(scanBoardProp.IsIrRegular && (scanBoardProp.CommonIrCabinetMode != CommonIrCabinetType.Horizontal_2)) ||
                scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.Regular)
            {
                // Any earlier cabinet module list is discarded. The new cabinet holds exactly one
                // module, built from the standard module property.
                scanBoardProp.IrCabinetProp = new IrRegularCabinetProperty();
                IrRegularCabinetProperty.ModuleInIrRegularCabinet newModuleInCab = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();
                newModuleInCab.ModuleProperty = scanBoardProp.StandardLedModuleProp;
                scanBoardProp.IrCabinetProp.ModuleListInCabinet.Add(newModuleInCab);
            }
        }
        private bool SendRecaculateParams(bool bBroadcast,List<ScanBoardPosition> scanBdPositionList)
        {
           
            // The package timeout is the recalculate constant plus 2.
            SpecialPackageRequest SpecialPackage = new SpecialPackageRequest(SpecialPackID.RECACULATE_PARAMS_ID, (ushort)(SpecialPackTimeOut.RECACULATE_PARAMS + 2));
            string tag = "";
            // In record-without-send mode, no start request is sent. If the start request fails,
            // the method returns false before queuing any write, and the error code is discarded.
            if (_isRecordNoSend == false)
            {
                //start
                int StartErrCode;
                bool bSucceed = _serverProxy.SendStartRequestSpecialPacke(SpecialPackage, out StartErrCode);
                if (!bSucceed)
                {
                    return false;
                }
            }
            for (int i = 0; i < scanBdPositionList.Count; i++)
            {
                ScanBoardPosition sbPostion = scanBdPositionList[i];
                byte SenderIndex = 0;
                byte PortIndex = 0;
                UInt16 ScanBdIndex = 0;
                // A value of -1 works as a wildcard from that level down. For example, PortIndex
                // -1 with SenderIndex 3 sends 3, 0xff, 0xffff.
                if (sbPostion.SenderIndex == -1)
                {
                    SenderIndex = 0xff;
                    PortIndex = 0xff;
                    ScanBdIndex = 0xffff;
                    _scanerPosition.SenderIndex = 0xff;
                    _scanerPosition.PortIndex = 0xff;
                    _scanerPosition.ScanBdIndex = 0xffff;
                }
                else if (sbPostion.PortIndex == -1)
                {
                    SenderIndex = (byte)sbPostion.SenderIndex;
                    PortIndex = 0xff;
                    ScanBdIndex = 0xffff;
                    _scanerPosition.SenderIndex = (byte)sbPostion.SenderIndex;
                    _scanerPosition.PortIndex = 0xff;
                    _scanerPosition.ScanBdIndex = 0xffff;
                }
                else if (sbPostion.ScanBdIndex == -1)
                {
                    SenderIndex = (byte)sbPostion.SenderIndex;
                    PortIndex = (byte)sbPostion.PortIndex;
                    ScanBdIndex = 0xffff;
                    _scanerPosition.SenderIndex = (byte)sbPostion.SenderIndex;
                    _scanerPosition.PortIndex = (byte)sbPostion.PortIndex;
                    _scanerPosition.ScanBdIndex = 0;
                }
                else
                {
                    SenderIndex = (byte)sbPostion.SenderIndex;
                    PortIndex = (byte)sbPostion.PortIndex;
                    ScanBdIndex = (ushort)sbPostion.ScanBdIndex;
                    _scanerPosition.SenderIndex = (byte)sbPostion.SenderIndex;
                    _scanerPosition.PortIndex = (byte)sbPostion.PortIndex;
                    _scanerPosition.ScanBdIndex = (ushort)sbPostion.ScanBdIndex;
                }
                // Only the last position gets the _Complete tag. An empty list sends nothing and
                // still returns true.
                if (i == scanBdPositionList.Count - 1)
                {
                    tag = "SetRecaculateParameter_Complete";
                }
                else
                {
                    tag = "SetRecaculateParameter";
                }

                PackageRequestWrite req = TGProtocolParser.SetRecaculateParameter(_selectedPortName, SenderIndex, PortIndex,
                    ScanBdIndex, _sendRecaculateTimeOut, tag, bBroadcast, 0, null, OnWriteCompleteRequest);
                // Reserved2 ties each write to the special package opened above.
                req.Reserved2 = SpecialPackID.RECACULATE_PARAMS_ID;
                SendRequestWritePack(req, 2000);
            }
            // The result of each write is not checked here; it is reported through
            // OnWriteCompleteRequest.
            return true;
        }
    }
}
