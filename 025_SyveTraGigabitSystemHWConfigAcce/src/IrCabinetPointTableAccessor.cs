/*
 * Each listed receiving card position becomes a sender, port and card address, and each is sent an
 * optional point-table file write followed by an IR cabinet data write through the server proxy.
 * Results come back asynchronously through OnWriteCompleteRequest, which reacts only to the
 * request carrying the completion tag. The caller's delegate is therefore told about the batch
 * once, from the final position, unless an error path reports first.
 */
using System;
using System.Collections.Generic;

using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Writes the IR cabinet settings, and for IsIrRegular boards also the point table, to each
    /// listed receiving card position. The callback gets Succeed when the request tagged as
    /// complete finishes, or WriteFileError on an exception or when the last position's IR data
    /// is missing, too large or cannot be sent.
    /// </summary>
    public  class IrCabinetPointTableAccessor : HWConfigAccessorBase
    {
        private List<ScanBoardPosition> _scanBdPosList;
        /// <summary>
        /// Passed by ref to ScannerPropertyDataProcess for every position, so any change those
        /// calls make carries over to the next position.
        /// </summary>
        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// May be null, in which case InvokeCallBack drops every result.
        /// </summary>
        private CompleteWriteConfig _callBack;

        /// <summary>
        /// Tag for every request except the final IR write; OnWriteCompleteRequest ignores
        /// completions carrying it.
        /// </summary>
        string BoardRunLineTableTag = "SetScanBoardRunLineTable";
        /// <summary>
        /// Only the last position's IR request carries this tag, and its completion is what reports
        /// Succeed.
        /// </summary>
        string BoardRunLineTableTagComplate = "SetScanBoardRunLineTable_Complate";

        public IrCabinetPointTableAccessor(ILCTServerBaseProxy serverProxy, ScanBoardProperty scanBdProperty, string selectedPortName, CompleteWriteConfig callBack)
            : base(serverProxy, selectedPortName)
        {
            _scanBdProperty = scanBdProperty;
            _callBack = callBack;
        }

        public void SendIrCabinetPointTable(List<ScanBoardPosition> scanBdPosList)
        {
            try
            {
                // An empty list reports Succeed at once without sending anything; a null list
                // throws here and ends in the catch as WriteFileError.
                if (scanBdPosList.Count == 0)
                {
                    InvokeCallBack(WriteConfigRes.Succeed);
                    return;
                }

                _scanBdPosList = scanBdPosList;
                // Requests are sent one after another without waiting for their completions; the
                // last flag is what lets the completion handler pick out the final request.
                for (int i = 0; i < scanBdPosList.Count; i++)
                {
                    bool last = false;
                    if (i == scanBdPosList.Count - 1)
                    {
                        last = true;
                    }
                    ScanBoardPosition scanBdPos = scanBdPosList[i];
                    // A -1 at one level addresses every unit from that level down, using 255 for
                    // sender or port and 65535 for card. Example: SenderIndex 2, PortIndex -1
                    // gives (2, 255, 65535), whatever ScanBdIndex holds.
                    if (scanBdPos.SenderIndex == -1)
                    {
                        SendParametersToScanBoardGroup(false, 255, 255, 65535, last);
                    }
                    else
                    {
                        if (scanBdPos.PortIndex == -1)
                        {
                            SendParametersToScanBoardGroup(false, (byte)scanBdPos.SenderIndex, 255, 65535, last);
                        }
                        else
                        {
                            if (scanBdPos.ScanBdIndex == -1)
                            {
                                SendParametersToScanBoardGroup(false, (byte)scanBdPos.SenderIndex, (byte)scanBdPos.PortIndex, 65535, last);
                            }
                            else
                            {
                                SendParametersToScanBoardGroup(false, (byte)scanBdPos.SenderIndex, (byte)scanBdPos.PortIndex, (ushort)scanBdPos.ScanBdIndex, last);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ex.ToString();
                InvokeCallBack(WriteConfigRes.WriteFileError);
            }
        }

        private void SendParametersToScanBoardGroup(bool bBroadcast, byte senderAddr, byte portAddr, ushort scanBdAddr, bool isLastOne)
        {
            string tag = BoardRunLineTableTag;
            // For IsIrRegular boards the point table goes out first as a file write; if
            // GetPointTableData2 returns false it is skipped, and the IR write still follows.
            if (_scanBdProperty.IsIrRegular)
            {
                byte[] runlineData = null;
                if (ScannerPropertyDataProcess.Instance.GetPointTableData2(out runlineData, ref _scanBdProperty))
                {
                    PackageRequestWriteFile prwf = TGProtocolParser.SetScanBoardRunLineTable(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, tag, bBroadcast, ConstValue.TEMP_SCANNER_RUNLINE_FILE, 0, null, OnWriteCompleteRequest);
                    SendRequestWritePack(prwf, 0);
                }
            }
            tag = BoardRunLineTableTag;
            if (isLastOne)
            {
                tag = BoardRunLineTableTagComplate;
            }
            // IR data is written for every position, whether or not the board is IsIrRegular.
            byte[] irData = ScannerPropertyDataProcess.Instance.GetIrData(ref _scanBdProperty);
            bool sent = false;
            if (irData != null)
            {
                // IR data is limited to 4096 bytes (16 × 256 per the assert). An oversize buffer
                // is not sent and leaves sent false; the assert only halts debug builds.
                if (irData.Length > 4096)
                {
                    System.Diagnostics.Debug.Assert(false, "irData.Length > 4096,应设置为16*256 = 4096");
                }
                else
                {
                    PackageRequestWriteData runlineIrConfigPack = TGProtocolParser.SetScannerIrCabientCfg(_selectedPortName, senderAddr, portAddr, scanBdAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT, tag, false, irData, null, OnWriteCompleteRequest);
                    sent = SendRequestWritePack(runlineIrConfigPack, 0);
                }
            }
            // IR data that is missing, too large or not sent on the last position is reported here.
            if (!sent && isLastOne)
            {
                InvokeCallBack(WriteConfigRes.WriteFileError);
            }
        }

        /// <summary>
        /// Picks the proxy call by runtime type: data packs go to SendRequestWriteData, and
        /// anything else is cast to a file pack. It returns whether the proxy accepted the request,
        /// not the outcome of the write.
        /// </summary>
        private bool SendRequestWritePack(PackageRequestWrite writePack, int delayMillisecond)
        {
            if (writePack is PackageRequestWriteData)
            {
                PackageRequestWriteData prd = writePack as PackageRequestWriteData;
                return _serverProxy.SendRequestWriteData(prd);
            }
            else
            {
                PackageRequestWriteFile prf = writePack as PackageRequestWriteFile;
                return _serverProxy.SendRequestWriteFile(prf);
            }
        }

        private void OnWriteCompleteRequest(object sender, CompletePackageRequestEventArgs e)
        {
            // Every other completion, including the point-table writes, reaches this handler and
            // is ignored. Only the tag is checked, not the request's result.
            if (e.Request.Tag == BoardRunLineTableTagComplate)
            {
                InvokeCallBack(WriteConfigRes.Succeed);
            }
        }

        private void InvokeCallBack(WriteConfigRes res)
        {
            if (_callBack != null)
            {
                _callBack(res);
            }
        }
    }
}
