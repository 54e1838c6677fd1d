/*
 * Drives one scanner board's parameter storage through a proxy, addressed by PortName, SenderAddr,
 * PortAddr and ScanBoardAddr. It queues requests that move data between the board's SDRAM and
 * flash, reads the board's properties, and sends a rebuilt parameter set followed by a recalculate
 * command. Each request is queued with CompletePackageRequest as its completion callback and a
 * string tag. That callback turns the tag and the request status into a SetScannerResultType, in
 * most cases after polling the board, and raises SetScannerDataResultEvent. The public methods'
 * return value only says whether a request was queued; the outcome arrives later through the
 * event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Nova.IO.Port;
using System.Threading;
using System.IO;
using SyveTra.GigabitSystem.Log;
namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// Callers must subscribe to SetScannerDataResultEvent to learn outcomes, because no public
    /// method waits for its request to complete.
    /// </summary>
    public class DoubleScannerProcAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// The copy methods, GetScannerParameter and SendScannerParam check this first, and
        /// CompletePackageRequest ignores completions when it is null; the constructor also passes
        /// it to both helper objects.
        /// </summary>
        private ILCTServerBaseProxy _proxy;
        /// <summary>
        /// Set by GetScannerParameter and read later by ReadScannerDataComplete. A second
        /// GetScannerParameter before the first read completes replaces it, so the earlier read is
        /// reported with the later ScannerInfo.
        /// </summary>
        private ScannerInfo _scannerInfo;
        private PollingScannerParam _pollingScannerParam;
        private SenderPortLinkStatusAccessor _senderPortLinkStatusAccessor;
        /// <summary>
        /// Raised synchronously through SetScannerDataResult, either on the calling thread for
        /// argument errors or from inside a completion callback or polling continuation.
        /// </summary>
        public event DoubleScannerProcRequestEventHandle SetScannerDataResultEvent;
        #region Tag

        /// <summary>
        /// Prefixed to every trace line by OutputTraceInfo.
        /// </summary>
        private readonly string DebugConstValue = "";
        /// <summary>
        /// CompletePackageRequest, DealWithSuccessfulEvents and DealWithFailureEvents compare these
        /// tags to tell which operation finished. Requests sent with other tags, such as
        /// "SetExtendLoadData", match none of them and report SetScannerResultType.None.
        /// </summary>
        private readonly string ScanerSlave_SdramToFlashTag = "ScanerSlave_SdramToFlashTag";
        private readonly string ScanerSlava_FlashToSdramTag = "ScanerSlava_FlashToSdramTag";
        private readonly string ScanerMaster_FlashToSdramTag = "ScanerMaster_FlashToSdramTag";
        private readonly string ScanerMaster_SdramToFlashTag = "ScanerMaster_SdramToFlashTag";
        private readonly string ScanerParam_RecaculateCmdTag = "ScanerParam_RecaculateCmdTag";
 
        #endregion Tag
        /// <summary>
        /// _scannerInfo stays null until GetScannerParameter runs; both helpers share the proxy
        /// given here.
        /// </summary>
        public DoubleScannerProcAccessorNew(ILCTServerBaseProxy proxy, string portName)
            : base(proxy, portName)
        {
          _pollingScannerParam = new PollingScannerParam(proxy);
          _senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(proxy);
            _proxy = proxy;
        }
        /// <summary>
        /// Returns true once the request is queued. On success the tag maps to
        /// Slave_SdramToFlash_Success, which polls the board 60 times, the longest poll in this
        /// class. A failed request reports Slave_SdramToFlash_Fail without polling.
        /// </summary>
        public bool ScanerSdramToSlaveFlash(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData writeSdramToFlash = TGProtocolParser.WriteScanerSdramToSlaveFlash(scannerInfo.PortName,
                                                                                        scannerInfo.SenderAddr, scannerInfo.PortAddr,
                                                                                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                        ScanerSlave_SdramToFlashTag, false,
                                                                                        null, CompletePackageRequest);
            // The completion callback reads this back with an "as ScannerInfo" cast to fill the
            // event; without it the event's ScannerInfo would be null.
            writeSdramToFlash.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeSdramToFlash))
            {
                OutputTraceInfo("将Sdram数据写到FLASH工厂区失败！");
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// A successful completion does not report yet: CompletePackageRequest first queues a
        /// recalculate command tagged "RecalculateParamsMaster", and the Master_FlashToSdram
        /// result, after polling, is raised when that command completes.
        /// </summary>
        public bool ScanerMasterFlashToSdram(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null)
            {
                return false;
            }
            // Passed unchanged as the area argument of the reload call; ScanerMasterSdramToFlash
            // passes its own value to the store call.
            int areaCode = 10;
            PackageRequestWriteData writeFlash2Sdram = TGProtocolParser.SetParameterReloadFromSpiFlash(scannerInfo.PortName,
                                                                                        scannerInfo.SenderAddr, scannerInfo.PortAddr,
                                                                                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                        ScanerMaster_FlashToSdramTag, false,
                                                                                        areaCode,
                                                                                        null, CompletePackageRequest);
            writeFlash2Sdram.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeFlash2Sdram))
            {
                OutputTraceInfo("将应用区数据写到SDRAM失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Success polls 20 times and reports Master_SdramToFlash_Success, or
        /// Master_SdramToFlash_Fail if the poll fails.
        /// </summary>
        public bool ScanerMasterSdramToFlash(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null)
            {
                return false;
            }
            int areaCode = 11;
            PackageRequestWriteData writeSdram2Flash = TGProtocolParser.SetParameterStore2SpiFlash(scannerInfo.PortName,
                                                                                        scannerInfo.SenderAddr, scannerInfo.PortAddr,
                                                                                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                        ScanerMaster_SdramToFlashTag, false,areaCode,
                                                                                       null, CompletePackageRequest);
            writeSdram2Flash.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeSdram2Flash))
            {
                OutputTraceInfo("将Flash应用区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// This is the only copy whose success is reported without polling: the event carries
        /// Slava_FlashToSdram_Success with IsPollingScannerParamSucceed false.
        /// </summary>
        public bool ScanerSlavaFlashToSdram(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData writeFlash2Sdram = TGProtocolParser.WriteScanerSlavaFlashToSdram(scannerInfo.PortName,
                                                                                        scannerInfo.SenderAddr, scannerInfo.PortAddr,
                                                                                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                        ScanerSlava_FlashToSdramTag, false,
                                                                                        null, CompletePackageRequest);
            writeFlash2Sdram.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeFlash2Sdram))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 恢复出厂设置
        /// </summary>
        /// <param name="scannerInfo"></param>
        /// <param name="scanBoardPosition"></param>
        /// <returns></returns>
        public bool ScanerSlavaFlashToSdram(ScannerInfo scannerInfo, ScanBoardPosition scanBoardPosition)
        {
            if (_proxy == null || scannerInfo == null)
            {
                return false;
            }
            // The request is built before the broadcast rewrite below, so it goes to the addresses
            // scannerInfo had on entry. The rewrite only changes the object that the completion
            // event reports.
            PackageRequestWriteData writeFlash2Sdram = TGProtocolParser.WriteScanerSlavaFlashToSdram(scannerInfo.PortName,
                                                                                       scannerInfo.SenderAddr, scannerInfo.PortAddr,
                                                                                       scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                                                                                       ScanerSlava_FlashToSdramTag, false,
                                                                                       null, CompletePackageRequest);

            //以下是为了兼容同一级联口下未级联带载卡使用
            if (scannerInfo.IsBroadcast)
            {
                // For a broadcast target, the caller's ScannerInfo object is overwritten in place.
                // SenderIndex and PortIndex are truncated to a byte, so an index of 300 would
                // become 44.
                scannerInfo.SenderAddr = (byte)scanBoardPosition.SenderIndex;
                scannerInfo.PortAddr = (byte)scanBoardPosition.PortIndex;
                // The index is kept at the full 16-bit width of the card address.
                scannerInfo.ScanBoardAddr = (ushort)scanBoardPosition.ScanBdIndex;
            }

            writeFlash2Sdram.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeFlash2Sdram))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Returns true as soon as polling starts, and the event later carries
        /// PollingScannerParam_Success or PollingScannerParam_Fail. Unlike the other public methods
        /// it does not check _proxy.
        /// </summary>
        public bool PollingScannerParam(ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.PollingScannerParam_Fail, ScannerInfo = null };
                SetScannerDataResult(args);
                return false;
            }
            // 500 and 20 are the same values PollingScannerDealWith uses for ordinary polls, where
            // the last argument is the poll count.
            _pollingScannerParam.CheckOneScannerState(scannerInfo.PortName, scannerInfo, 500, 20).Then(pollingRes =>
            {
                if (pollingRes == PollingResult.Success)
                {
                    SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.PollingScannerParam_Success, ScannerInfo = scannerInfo };
                    SetScannerDataResult(args);
                }
                else
                {
                    SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.PollingScannerParam_Fail, ScannerInfo = scannerInfo };
                    SetScannerDataResult(args);
                }
            });
            return true;
        }
        /// <summary>
        /// Returns nothing. The read result arrives through the event from ReadScannerDataComplete,
        /// with a cloned ScanBoardProperty on success; bad arguments report ReadSdramData_Fail with
        /// a null ScannerInfo.
        /// </summary>
        public void GetScannerParameter(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null || string.IsNullOrEmpty(scannerInfo.PortName))
            {
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.ReadSdramData_Fail, ScannerInfo = null };
                SetScannerDataResult(args);
                return;
            }
            _scannerInfo = scannerInfo;
            // For a broadcast target, the sender and port come from the first linked port and
            // ScanBdIndex stays 0, so board index 0 on that port is read.
            ScanBoardPosition position = new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 };
            if (scannerInfo.IsBroadcast)
            {
                // Blocks this thread for up to 10 seconds while the port link states are fetched.
                position = GetFirstLinkedScanInfo(scannerInfo);
            }
            else
            {
                position.SenderIndex = scannerInfo.SenderAddr;
                position.PortIndex = scannerInfo.PortAddr;
                position.ScanBdIndex = scannerInfo.ScanBoardAddr;
            }

            // A new reader is created for each call. Its completion goes to
            // ReadScannerDataComplete, which relies on _scannerInfo set above.
            ScannerPropertyReader reader = new ScannerPropertyReader(_proxy, scannerInfo.PortName);
            reader.ReadScanBdInfo(position, ReadScannerDataComplete);
        }
        /// <summary>
        /// Queues requests in this order: cabinet-specific data (irregular point tables, or the
        /// upper data groups of a 64-group cabinet), then extend-load data, then the recalculate
        /// command. Only the recalculate command's completion maps to WriteSdramData_Success or
        /// WriteSdramData_Fail; the other requests report None when they complete. A false return
        /// after a failed queue comes with a trace line but no event.
        /// </summary>
        public bool SendScannerParam(ScanBoardProperty scanBoardProp, ScannerInfo scannerInfo)
        {
            if (_proxy == null || scanBoardProp == null || scannerInfo == null || string.IsNullOrEmpty(scannerInfo.PortName))
            {
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.WriteSdramData_Fail, ScannerInfo = null };
                SetScannerDataResult(args);
                return false;
            }
            // Runs before any request is queued so that PointTableData and the run-line file are
            // current for the irregular branch below.
            if (!RecaculateScannerParam(scanBoardProp))
            {
                OutputTraceInfo("写接收卡线表失败！");
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.WriteSdramData_Fail, ScannerInfo = scannerInfo };
                SetScannerDataResult(args);
                return false;
            }
            if (scanBoardProp.IsIrRegular)
            {
                // RecaculateScannerParam has just rewritten this file.
                if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))//先下发大表文件，如果无文件代表未修改大表信息
                {
                    // This is the only request sent through SendRequestWriteFile. No UserToken is
                    // set here, nor on the other cabinet-data requests, so their completion events
                    // carry a null ScannerInfo.
                    PackageRequestWriteFile writeIrRunlines = TGProtocolParser.SetScanBoardRunLineTable(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                         "SetScanBoardRunLineTable", false, ConstValue.TEMP_SCANNER_RUNLINE_FILE,
                         0, null, CompletePackageRequest);
                    CustomTransform.Delay(200, 5);
                    if (!_proxy.SendRequestWriteFile(writeIrRunlines))
                    {
                        OutputTraceInfo("下发大表信息失败！");
                        return false;
                    }
                }

                List<byte> realPhysicalGroup;
                // The physical-group request goes out only when the calculation returns true and
                // yields at least one byte; otherwise the step is skipped without failing.
                if(CommonCaculator.GetRealPhysicalGroup(out realPhysicalGroup, scanBoardProp)&&realPhysicalGroup != null && realPhysicalGroup.Count>0)
                {
                    byte[] power = realPhysicalGroup.ToArray();
                    PackageRequestWriteData irPowerGroup = TGProtocolParser.SetIrregularCabinetRealGroup(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                         "SetScanner_RealPhysicalGroup", false, power,
                       null, CompletePackageRequest);
                    if (!_proxy.SendRequestWriteData(irPowerGroup))
                    {
                        OutputTraceInfo("异形箱体实际物理数据组信息失败！");
                        return false;
                    }
                }
               
                byte[] irPointGroup = null;

                // The calculators receive Clone() results rather than scanBoardProp itself. A null
                // result skips both the old-format and the new-format output info.
                irPointGroup = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)scanBoardProp.Clone());
                if (irPointGroup != null)
                {
                    PackageRequestWriteData writeIrPointGroup = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfo(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                         "SetIrregularCabinetDataGroupOutputInfo", false, irPointGroup,
                        null, CompletePackageRequest);
                    if (!_proxy.SendRequestWriteData(writeIrPointGroup))
                    {
                        OutputTraceInfo("下发异形箱体图像输出信息失败！");
                        return false;
                    }


                    //新异形箱体
                    byte[] irPointGroupNew = CommonCaculator.GetIrCabinetGroupDataOutputOnfoNew((ScanBoardProperty)scanBoardProp.Clone());


                    // Queued only after the old-format request was accepted, reusing the same
                    // variable for the new-format request.
                    writeIrPointGroup = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfoNew(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                         "SetIrregularCabinetDataGroupOutputInfoNew", false, irPointGroupNew,
                        null, CompletePackageRequest);
                    if (!_proxy.SendRequestWriteData(writeIrPointGroup))
                    {
                        OutputTraceInfo("下发新异形箱体图像输出信息失败！");
                        return false;
                    }
                }
              

            }
              else if (scanBoardProp.Is64DataGroup  &&  scanBoardProp.GroupSwapInfo.Length>32)//64数据组箱体，下发后32数据组图像输出信息
                {
                    // This branch is reached only for non-irregular cabinets and sends entries
                    // from index 32 on. For example, a 64-entry GroupSwapInfo gives count 32 and
                    // sends entries 32 to 63; a length of exactly 32 skips the branch.
                    int count = scanBoardProp.GroupSwapInfo.Length - 32;
                    byte[] data64GroupInfo = new byte[count];
                    Array.Copy(scanBoardProp.GroupSwapInfo,32,data64GroupInfo,0,count);
                    PackageRequestWriteData write64Data = TGProtocolParser.SetCabinetData64GroupOutputInfo(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
                        scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                         "SetCabinetData64GroupOutputInfo", false, data64GroupInfo,
                        null, CompletePackageRequest);
                    if (!_proxy.SendRequestWriteData(write64Data))
                    {
                        OutputTraceInfo("下发64规则箱体后32组图像输出信息失败！");
                        return false;
                    }

                }

            // Sent for every cabinet type after any cabinet-specific data. It carries the
            // ScannerInfo as UserToken, so its None event names the board.
            byte[] extendLoadInfo = ExtendLoadProperty.GetExtendLoadData(scanBoardProp);
            PackageRequestWriteData writeExtendLoad = TGProtocolParser.SetExtendLoadData(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
              scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                "SetExtendLoadData", false, extendLoadInfo,
               null, CompletePackageRequest);
            writeExtendLoad.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeExtendLoad))
            {
                OutputTraceInfo("下发扩展带载数据失败！");
                return false;
            }

            // Queued last. Its tag maps to WriteSdramData_Success, which then polls the board 20
            // times before reporting.
            PackageRequestWriteData recaculateCmd = TGProtocolParser.SetRecaculateParameter(scannerInfo.PortName, scannerInfo.SenderAddr, scannerInfo.PortAddr,
              scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                ScanerParam_RecaculateCmdTag, false, 0, null, CompletePackageRequest);
            recaculateCmd.UserToken = scannerInfo;

            if (!_proxy.SendRequestWriteData(recaculateCmd))
            {
                OutputTraceInfo("下发重算指令失败！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Turns a broadcast into a concrete sender and port by requesting port link states and
        /// waiting up to 10000 ms on an AutoResetEvent that the callback sets. If the list is null
        /// or empty, or no port is linked, the position stays at sender 0, port 0. ScanBdIndex is
        /// never changed.
        /// </summary>
        private ScanBoardPosition GetFirstLinkedScanInfo(ScannerInfo scannerInfo)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            ScanBoardPosition position = new ScanBoardPosition() { SenderIndex = 0, PortIndex = 0, ScanBdIndex = 0 };
            _senderPortLinkStatusAccessor.GetSenderPortStatusByCom(scannerInfo.PortName, (sendePortStateList) =>
            {
                if (sendePortStateList != null && sendePortStateList.Count > 0)
                {
                    foreach (var sendePortState in sendePortStateList)
                    {
                        // Example: sender 0 with LinkList [false, false] is skipped; sender 1 with
                        // [false, true] gives SenderIndex 1 and PortIndex 1, and the loop stops.
                        int portIndex = sendePortState.LinkList.FindIndex(s => s);
                        if (portIndex >= 0)
                        {
                            position.SenderIndex = sendePortState.SenderIndex;
                            position.PortIndex = portIndex;
                            break;
                        }
                    }
                }
                // Set on every path through the callback, including an empty list, so the wait
                // ends as soon as the callback runs.
                locker.Set();
            });
            // WaitOne's result is not checked, so on a timeout the method returns whatever
            // position holds at that moment.
            locker.WaitOne(10000, false);
            return position;
        }
        /// <summary>
        /// A read with ReadRes Succeed reports a Clone() of the read property with
        /// ReadSdramData_Success. Any other ReadRes reports ReadSdramData_Fail with no property.
        /// Both results use _scannerInfo.
        /// </summary>
        private void ReadScannerDataComplete(CompletedReadScanBdPropInfo info)
        {
            if (info.ReadRes == ReadConfigRes.Succeed)
            {
                ScanBoardProperty currentScanBoardProp = (ScanBoardProperty)info.ScanBdProperty.Clone();
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.ReadSdramData_Success, ScannerInfo = _scannerInfo, ScanBoardProp = currentScanBoardProp };
                SetScannerDataResult(args);
            }
            else
            {
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = SetScannerResultType.ReadSdramData_Fail, ScannerInfo = _scannerInfo };
                SetScannerDataResult(args);
            }
        }
        /// <summary>
        /// Only irregular cabinets are changed. The property object itself is modified, so the
        /// caller's instance gets the new PointTableData. Returns false only when the rebuilt
        /// table could not be written to the run-line file.
        /// </summary>
        private bool RecaculateScannerParam(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp == null || !scanBoardProp.IsIrRegular)
            {
                return true;
            }
            // CommonIrCabinet3 and CommonIrCabinet4 get their point table from
            // CommonCabinetBuilder.GetRunLine. Other irregular cabinets are chosen by driver chip:
            // LS9960 uses the cabinet's GetPointTable with its scan-line array, and every other
            // chip takes the pump-property path.
            if (scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.CommonIrCabinet3 || scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.CommonIrCabinet4)
            {
                CommonCabinetBuilder commonCabinetCaculator = new CommonCabinetBuilder(scanBoardProp);

                // 普通凹箱体设计
                CommonCabinetRunLineInfo ccri = commonCabinetCaculator.GetRunLine(scanBoardProp.IsSupportHighLoad, false, false);

                scanBoardProp.PointTableData = ccri.PointTableData;
            }
            else if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
               //异形箱体封装
                scanBoardProp.PointTableData = scanBoardProp.IrCabinetProp.GetPointTable(
                    scanBoardProp.IsDExtendMode,
                    scanBoardProp.Is64DataGroup,
                    scanBoardProp.IsSymmetricalOutputMode,
                    scanBoardProp.TwentyDataGroupEnable,
                    scanBoardProp.StandardLedModuleProp.ScreenDriveType,
                    scanBoardProp.IsOpen5958Exchange,
                    true, scanBoardProp.LS9960Data.ScanLineArray);
            }
            else
            {
                // The module list is backed up before the point table is built and handed to
                // RestoreModuleList afterwards.
                List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> backupModuleList = new List<IrRegularCabinetProperty.ModuleInIrRegularCabinet>();
                scanBoardProp.IrCabinetProp.BackupModuleList(ref backupModuleList);
                IrRegularCabinetPointTableCaluculotr irRegularCabinetPointTableCaculotr = new IrRegularCabinetPointTableCaluculotr();
                IrRegularCabinetPointTableProperty irRegularCabinetPointTableProperty = irRegularCabinetPointTableCaculotr.GetIrRegularCabinetPumpProperty(scanBoardProp);
                scanBoardProp.PointTableData = scanBoardProp.IrCabinetProp.GetPointTable(irRegularCabinetPointTableProperty, scanBoardProp.IsSupportLowLatencyPointTable, false);
                scanBoardProp.IrCabinetProp.RestoreModuleList(backupModuleList);
            }
            // A failed write returns false so that SendScannerParam stops instead of sending a
            // file left from an earlier run.
            return SavePointTableDataToFile(scanBoardProp);
        }

        /// <summary>
        /// Writes PointTableData to ConstValue.TEMP_SCANNER_RUNLINE_FILE with FileMode.Create,
        /// which replaces any earlier contents, and holds the file unshared while writing. Returns
        /// true only when the write finishes; a non-irregular property returns false without
        /// touching the file.
        /// </summary>
        private bool SavePointTableDataToFile(ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp.IsIrRegular)
            {
                FileStream fsOpenTemp = null;
                try
                {
                    fsOpenTemp = new FileStream(ConstValue.TEMP_SCANNER_RUNLINE_FILE, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    // A null PointTableData throws here and lands in the catch, so the method
                    // returns false.
                    fsOpenTemp.Write(scanBoardProp.PointTableData, 0, scanBoardProp.PointTableData.Length);
                    fsOpenTemp.Close();
                    fsOpenTemp.Dispose();
                }
                catch (Exception e)
                {
                    // The full exception text goes to the error log; the caller only sees false
                    // and writes its own trace line.
                    SystemLogCtrl.Error(@"写接收卡线表异常！" + e.ToString());
                    if (fsOpenTemp != null)
                    {
                        fsOpenTemp.Close();
                        fsOpenTemp.Dispose();
                    }
                    return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Shared completion callback for every request in this class. A request fails if its pack
        /// result, communication result or acknowledgement code is not the success value, and the
        /// tag then picks the result to report. The ScannerInfo is recovered from UserToken and is
        /// null when none was set.
        /// </summary>
        private void CompletePackageRequest(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }
            if (e.Request.PackResult != PackageResults.ok || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0)
            {
                ScannerInfo scanner = e.Request.UserToken as ScannerInfo;
                DealWithFailureEvents(e.Request.Tag, scanner);
            }
            else
            {
                ScannerInfo scanner = e.Request.UserToken as ScannerInfo;
                if (e.Request.Tag == ScanerMaster_FlashToSdramTag)//主板固化数据需要重新计算参数
                {
                    // The chained command addresses the board using the completed request's
                    // DesAddr, PortAddr and ScanBoardAddr. It keeps the same UserToken, so its own
                    // completion still reports the original ScannerInfo.
                    PackageRequestWriteData recaculateCmd = TGProtocolParser.SetRecaculateParameter(e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr,
                      e.Request.ScanBoardAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                        "RecalculateParamsMaster", false, 0, null, CompletePackageRequest);
                    recaculateCmd.UserToken = e.Request.UserToken;

                    // If queuing fails, the operation is reported as failed.
                    if (!_proxy.SendRequestWriteData(recaculateCmd))
                    {
                        OutputTraceInfo("下发重算指令失败！");
                        DealWithFailureEvents(e.Request.Tag, scanner);
                    }
                    // Returns without raising an event. The master restore is reported when the
                    // chained command completes, because both mapping methods treat
                    // "RecalculateParamsMaster" as the master restore.
                    return;
                }
                DealWithSuccessfulEvents(e.Request.Tag, scanner);
            }
        }
        /// <summary>
        /// Every known tag except the slave flash-to-SDRAM one requests a poll before reporting. An
        /// unrecognised tag reports None without polling.
        /// </summary>
        private void DealWithSuccessfulEvents(string tag, ScannerInfo scanner)
        {
            SetScannerResultType res = SetScannerResultType.None;
            bool isNeedPollingScanner = false;
            if (tag == ScanerSlave_SdramToFlashTag)
            {
                isNeedPollingScanner = true;
                res = SetScannerResultType.Slave_SdramToFlash_Success;
            }
            else if (tag == ScanerSlava_FlashToSdramTag)
            {
                res = SetScannerResultType.Slava_FlashToSdram_Success;
            }
            else if (tag == ScanerMaster_SdramToFlashTag)
            {
                res = SetScannerResultType.Master_SdramToFlash_Success;
                isNeedPollingScanner = true;
            }
            else if (tag == ScanerMaster_FlashToSdramTag || tag == "RecalculateParamsMaster")
            {
                isNeedPollingScanner = true;
                res = SetScannerResultType.Master_FlashToSdram_Success;
            }
            else if (tag == ScanerParam_RecaculateCmdTag)
            {
                res = SetScannerResultType.WriteSdramData_Success;
                isNeedPollingScanner = true;
            }
            PollingScannerDealWith(isNeedPollingScanner, scanner, res);
        }
        private void PollingScannerDealWith(bool isNeedPollingScanner, ScannerInfo scanner, SetScannerResultType res)
        {
            if (isNeedPollingScanner)
            {
                // Ordinary polls run 20 times, and the slave SDRAM-to-flash save gets 60; the 500
                // passed alongside is the same in both calls.
                int pollingTimes = 20;
                if (res == SetScannerResultType.Slave_SdramToFlash_Success)
                {
                    pollingTimes = 60;
                }
                // A failed poll reports the failure matching the polled operation.
                Action<PollingResult> report = pollingRes =>
                {
                    bool succeed = pollingRes == PollingResult.Success;
                    SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = succeed ? res : PollFail(res), ScannerInfo = scanner, IsPollingScannerParamSucceed = succeed };
                    SetScannerDataResult(args);
                };
                // A broadcast target is polled by port name through CheckOneComScannerState rather
                // than through the single addressed board.
                if (scanner == null || scanner.IsBroadcast)
                {
                    _pollingScannerParam.CheckOneComScannerState(scanner.PortName, 500, pollingTimes).Then(report);
                }
                else
                {
                    _pollingScannerParam.CheckOneScannerState(scanner.PortName, scanner, 500, pollingTimes).Then(report);
                }
            }
            else
            {
                // Without a poll, IsPollingScannerParamSucceed is false even though the operation
                // succeeded.
                SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = res, ScannerInfo = scanner, IsPollingScannerParamSucceed = false };
                SetScannerDataResult(args);
            }
        }
        /// <summary>
        /// Maps a polled result to the failure reported when its poll fails: the slave save,
        /// master save and master restore report their own failure, every other operation
        /// reports WriteSdramData_Fail.
        /// </summary>
        private static SetScannerResultType PollFail(SetScannerResultType res)
        {
            // Only four results reach this method, because only those tags are marked for polling:
            // the slave save, master save, master restore and WriteSdramData_Success. In practice
            // the fallback therefore maps WriteSdramData_Success to WriteSdramData_Fail.
            return res == SetScannerResultType.Slave_SdramToFlash_Success ? SetScannerResultType.Slave_SdramToFlash_Fail
                : res == SetScannerResultType.Master_SdramToFlash_Success ? SetScannerResultType.Master_SdramToFlash_Fail
                : res == SetScannerResultType.Master_FlashToSdram_Success ? SetScannerResultType.Master_FlashToSdram_Fail
                : SetScannerResultType.WriteSdramData_Fail;
        }
        /// <summary>
        /// Mirrors the success mapping but never polls. "RecalculateParamsMaster" failures report
        /// Master_FlashToSdram_Fail, and an unrecognised tag, such as that of the extend-load or
        /// cabinet-data requests, reports None.
        /// </summary>
        private void DealWithFailureEvents(string tag, ScannerInfo scanner)
        {
            SetScannerResultType res = SetScannerResultType.None;
            if (tag == ScanerSlave_SdramToFlashTag)
            {
                res = SetScannerResultType.Slave_SdramToFlash_Fail;
            }
            else if (tag == ScanerSlava_FlashToSdramTag)
            {
                res = SetScannerResultType.Slava_FlashToSdram_Fail;
            }
            else if (tag == ScanerMaster_SdramToFlashTag)
            {
                res = SetScannerResultType.Master_SdramToFlash_Fail;
            }
            else if (tag == ScanerMaster_FlashToSdramTag|| tag == "RecalculateParamsMaster")
            {
                res = SetScannerResultType.Master_FlashToSdram_Fail;
            }
            else if (tag == ScanerParam_RecaculateCmdTag)
            {
                res = SetScannerResultType.WriteSdramData_Fail;
            }
            SetScannerResultEventArgs args = new SetScannerResultEventArgs() { Result = res, ScannerInfo = scanner };
            SetScannerDataResult(args);
        }
        /// <summary>
        /// Raises the event on the current thread; with no subscriber the result is dropped.
        /// </summary>
        private void SetScannerDataResult(SetScannerResultEventArgs args)
        {
            if(SetScannerDataResultEvent!=null)
            {
                SetScannerDataResultEvent(this,args);
            }
        }

        /// <summary>
        /// Every trace line goes through here, prefixed with DebugConstValue and ending with a
        /// fixed marker string.
        /// </summary>
        private void OutputTraceInfo(string info)
        {
            SystemLogCtrl.Info( DebugConstValue + info + ":" + "@@@@@@@@");
        }
    }
}
