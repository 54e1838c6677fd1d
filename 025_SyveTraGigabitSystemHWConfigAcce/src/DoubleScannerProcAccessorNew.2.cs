/*
 * Drives scan-board parameter operations through a proxy. These operations copy parameters between
 * SDRAM and flash on master and slave boards, read a board's properties, and send a full parameter
 * set followed by a recalculate command. Each send method builds a TGProtocolParser request, tags
 * it with a string constant, attaches the ScannerInfo as UserToken and hands it to the proxy.
 * CompletePackageRequest later turns the finished request's tag into a SetScannerResultType, in
 * some cases polls board state first, and reports through SetScannerDataResultEvent. Completion
 * outcomes therefore reach callers only through that event; the bool returns only tell whether a
 * request was queued. GetScannerParameter keeps its target in the _scannerInfo field until the
 * asynchronous read finishes.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;
using System.Timers;
using System.Windows.Forms;
using System.IO;


using RSG;

using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;


using PackageBase = Nova.Message.Common.PackageBase;
using PackageRequestWriteData = Nova.Message.Common.PackageRequestWriteData;
using RecvedPackageRequestEventArgs = Nova.Message.Common.RecvedPackageRequestEventArgs;
using CompletePackageRequestEventArgs = Nova.Message.Common.CompletePackageRequestEventArgs;
using BeginPackageRequestEventHandler = Nova.Message.Common.BeginPackageRequestEventHandler;
using CompletePackageRequestEventHandler = Nova.Message.Common.CompletePackageRequestEventHandler;
using PackageRequestWriteFile = Nova.Message.Common.PackageRequestWriteFile;

using CommResults = Nova.IO.Port.CommResults;

using Newtonsoft.Json.Linq;
using SyveTra.GigabitSystem.DataClass;

using SyveTra.GigabitSystem.HardwareFiles;



namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 该Accessor 为了兼容1块与2块扫描板的问题，所有写扫描板的指令都需要查询扫描板的状态
    /// ScannerProcAccessor  与DoubleScannerProcAccessor合并
    /// </summary>
    public class DoubleScannerProcAccessorNew : HWConfigAccessorBase
    {
        /// <summary>
        /// Raised for every reported outcome: reads, writes, stores, reloads and polls. Completions
        /// whose tag matches no known operation also arrive here, with Result None.
        /// </summary>
        public event DoubleScannerProcRequestEventHandle SetScannerDataResultEvent;
        /// <summary>
        /// Methods that send through it check for null first and return false or report a failure.
        /// CompletePackageRequest drops the completion when it is null.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;

        /// <summary>
        /// Prefixed to every line written by OutputTraceInfo.
        /// </summary>
        private readonly string DebugConstValue = "";

        /// <summary>
        /// 主板从SDRAM 到FALSH参数回传TAG
        /// </summary>
        readonly string ScanerSlave_SdramToFlashTag = "ScanerSlave_SdramToFlashTag";
        /// <summary>
        /// 从Flash到SDram TAG
        /// </summary>
        readonly string ScanerSlava_FlashToSdramTag = "ScanerSlava_FlashToSdramTag";
        /// <summary>
        /// 主板从Flash到SDram TAG
        /// </summary>
        readonly string ScanerMaster_FlashToSdramTag = "ScanerMaster_FlashToSdramTag";
        /// <summary>
        /// 主板从SDram到Flash TAG
        /// </summary>
        readonly string ScanerMaster_SdramToFlashTag = "ScanerMaster_SdramToFlashTag";

        /// <summary>
        /// 扫描板参数异形重算指令
        /// </summary>
        readonly string ScanerParam_RecaculateCmdTag = "ScanerParam_RecaculateCmdTag";


        /// <summary>
        /// 扫描板查找
        /// </summary>
        PollingScannerParam _pollingScannerParam = null;
        /// <summary>
        /// 要写入的扫描板数据！
        /// </summary>
        ScannerInfo _scannerInfo;

        /// <summary>
        /// Used only by GetFirstLinkedScanInfo, to find the first sender port with a linked board
        /// when the target is a broadcast address.
        /// </summary>
        SenderPortLinkStatusAccessor _senderPortLinkStatusAccessor = null;


        /// <summary>
        /// The polling helper and the link-status reader are built on the same proxy that the base
        /// class receives.
        /// </summary>
        public DoubleScannerProcAccessorNew(ILCTServerBaseProxy proxy, string portName)
            : base(proxy, portName) 
        {
            _pollingScannerParam = new PollingScannerParam(proxy);
            _senderPortLinkStatusAccessor = new SenderPortLinkStatusAccessor(proxy);
            _proxy = proxy;
        }

        /// <summary>
        /// Returns true once the request is queued. The store's outcome arrives later as
        /// Slave_SdramToFlash_Success or _Fail, and a success is reported only after the board is
        /// polled.
        /// </summary>
        public bool ScanerSdramToSlaveFlash(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null) return false;

            // CompletePackageRequest is the completion callback, and the tag constant is how it
            // later tells which operation finished.
            var pack = TGProtocolParser.WriteScanerSdramToSlaveFlash(scannerInfo.PortName, scannerInfo.SenderAddr,
                scannerInfo.PortAddr, scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                ScanerSlave_SdramToFlashTag, false,
                null,
                CompletePackageRequest);

            // The completion handler reads the target back from UserToken to fill ScannerInfo in
            // the reported event and to choose between single-board and whole-port polling.
            pack.UserToken = scannerInfo;
            // A refused send is only traced and raises no event, so callers must check the
            // returned bool.
            if (!this._proxy.SendRequestWriteData(pack))
            {
                OutputTraceInfo("将Sdram数据写到FLASH工厂区失败！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// A successful reload is not reported directly. CompletePackageRequest first sends a
        /// recalculate command and reports Master_FlashToSdram only after that command finishes and
        /// the board is polled.
        /// </summary>
        public bool ScanerMasterFlashToSdram(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null) return false;

            // Passed unchanged as the block type argument to the protocol builder;
            // ScanerMasterSdramToFlash passes a different value for the store.
            int blockType = 10;
            var pack = TGProtocolParser.SetParameterReloadFromSpiFlash(scannerInfo.PortName, scannerInfo.SenderAddr,
                scannerInfo.PortAddr, scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                ScanerMaster_FlashToSdramTag, false, blockType,
                null, CompletePackageRequest);

            pack.UserToken = scannerInfo;
            if (!this._proxy.SendRequestWriteData(pack))
            {
                OutputTraceInfo("将应用区数据写到SDRAM失败！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reported as Master_SdramToFlash_Success after a successful poll, or as
        /// Master_SdramToFlash_Fail if the request or the poll fails.
        /// </summary>
        public bool ScanerMasterSdramToFlash(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null) return false;
            // 主板 Sdram到Flash 
            int blockType = 11;
            var pack = TGProtocolParser.SetParameterStore2SpiFlash(scannerInfo.PortName, scannerInfo.SenderAddr,
                scannerInfo.PortAddr, scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                ScanerMaster_SdramToFlashTag, false, blockType,
                null,
                CompletePackageRequest);

            pack.UserToken = scannerInfo;
            if (!this._proxy.SendRequestWriteData(pack))
            {
                OutputTraceInfo("将Flash应用区的数据写到Sdram 失败！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike the other copy operations, a successful slave reload is reported at once as
        /// Slava_FlashToSdram_Success, without polling the board.
        /// </summary>
        public bool ScanerSlavaFlashToSdram(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null) return false;

            var pack = TGProtocolParser.WriteScanerSlavaFlashToSdram(scannerInfo.PortName, scannerInfo.SenderAddr,
                 scannerInfo.PortAddr, scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                 ScanerSlava_FlashToSdramTag, false,
                 null,
                 CompletePackageRequest);
            pack.UserToken = scannerInfo;
            if (!this._proxy.SendRequestWriteData(pack))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends the same request as the single-argument overload. For broadcast targets it also
        /// rewrites the address fields of the given ScannerInfo from scanBoardPosition.
        /// </summary>
        public bool ScanerSlavaFlashToSdram(ScannerInfo scannerInfo, ScanBoardPosition scanBoardPosition)
        {
            if (_proxy == null || scannerInfo == null) return false;

            var pack = TGProtocolParser.WriteScanerSlavaFlashToSdram(scannerInfo.PortName, scannerInfo.SenderAddr,
             scannerInfo.PortAddr, scannerInfo.ScanBoardAddr, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
             ScanerSlava_FlashToSdramTag, false,
             null,
             CompletePackageRequest);

            if (scannerInfo.IsBroadcast)
            {
                // The packet is already built from the original addresses. These assignments
                // change only the caller's ScannerInfo object, which travels as UserToken into the
                // reported event.
                scannerInfo.SenderAddr = (byte)scanBoardPosition.SenderIndex;
                scannerInfo.PortAddr = (byte)scanBoardPosition.PortIndex;
                // The card index is cast directly to ushort, so indexes above 255 are kept.
                scannerInfo.ScanBoardAddr = (ushort)scanBoardPosition.ScanBdIndex;
            }

            pack.UserToken = scannerInfo;
            if (!this._proxy.SendRequestWriteData(pack))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }

            return true;
        }



        /// <summary>
        /// Returns true as soon as polling starts, and the outcome arrives only through the event.
        /// A null argument reports PollingScannerParam_Fail with a null ScannerInfo and returns
        /// false.
        /// </summary>
        public bool PollingScannerParam(ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                SetScannerDataResult( new SetScannerResultEventArgs { Result = SetScannerResultType.PollingScannerParam_Fail, ScannerInfo = null });
                return false;
            }

            // 500 and 20 are passed to the polling helper as given. The Then callback raises one
            // event when the promise resolves; a rejected promise skips this callback, so no event
            // is raised.
            _pollingScannerParam.CheckOneScannerState(scannerInfo.PortName, scannerInfo, 500, 20).
                Then
                (pollingRes => 
                 {
                     if (pollingRes == PollingResult.Success)
                     {
                         SetScannerDataResult(new SetScannerResultEventArgs { Result = SetScannerResultType.PollingScannerParam_Success, ScannerInfo = scannerInfo });
                     }
                     else
                     {
                         SetScannerDataResult(new SetScannerResultEventArgs { Result = SetScannerResultType.PollingScannerParam_Fail, ScannerInfo = scannerInfo });
                     }
                 });

            return true;
        }

        /// <summary>
        /// Reads the board's current property block asynchronously. The result comes back through
        /// the event as ReadSdramData_Success with a cloned ScanBoardProperty, or as
        /// ReadSdramData_Fail.
        /// </summary>
        public void GetScannerParameter(ScannerInfo scannerInfo)
        {
            if (_proxy == null || scannerInfo == null || string.IsNullOrEmpty(scannerInfo.PortName))
            {
                SetScannerDataResult(new SetScannerResultEventArgs { Result = SetScannerResultType.ReadSdramData_Fail, ScannerInfo = null });
                return;
            }
            // Shared with ReadScannerDataComplete, which has no other way to know the target. A
            // second call before the first read completes replaces it, so both completions would
            // report the later ScannerInfo.
            _scannerInfo = scannerInfo;

            ScanBoardPosition scanBoardPosition = new ScanBoardPosition()
            {
                SenderIndex = 0,
                PortIndex = 0,
                ScanBdIndex = 0
            };

            // A broadcast target has no single board address. The first linked sender port is
            // looked up instead, and board index 0 on it is read.
            if (scannerInfo.IsBroadcast)
            {
                // Blocks the calling thread for up to ten seconds while the link status is
                // queried.
                scanBoardPosition = GetFirstLinkedScanInfo(scannerInfo);
            }
            else
            {
                scanBoardPosition.SenderIndex = scannerInfo.SenderAddr;
                scanBoardPosition.PortIndex = scannerInfo.PortAddr;
                scanBoardPosition.ScanBdIndex = scannerInfo.ScanBoardAddr;
            }

            // A new reader is created for each call on the target's port, and its completion goes
            // to ReadScannerDataComplete.
            ScannerPropertyReader reader = new ScannerPropertyReader(_proxy, scannerInfo.PortName);
            
            reader.ReadScanBdInfo(scanBoardPosition, ReadScannerDataComplete);
        }

        /// <summary>
        /// Turns the asynchronous link-status query into a blocking call: the callback fills the
        /// position and signals the event while the caller waits. If nothing answers, the returned
        /// position keeps whatever had been set, which is all zeros when the callback has not run.
        /// </summary>
        private ScanBoardPosition GetFirstLinkedScanInfo(ScannerInfo scannerInfo)
        {
            AutoResetEvent locker = new AutoResetEvent(false);
            ScanBoardPosition scanBoardPosition = new ScanBoardPosition()
            {
                SenderIndex = 0,
                PortIndex = 0,
                ScanBdIndex = 0
            };

            _senderPortLinkStatusAccessor.GetSenderPortStatusByCom(scannerInfo.PortName,
                (List<SenderPortStatus> sendePortStateList) =>
                {
                    if (sendePortStateList != null && sendePortStateList.Count > 0)
                    {
                        foreach (SenderPortStatus item in sendePortStateList)
                        {
                            // FindIndex gives the first true entry in the sender's link list, or
                            // -1 when no port is linked; for example false, false, true gives port
                            // 2. Only the first sender with a linked port is used.
                            int linkNum = item.LinkList.FindIndex(s => s == true);
                            if (linkNum >= 0)
                            {
                                scanBoardPosition.SenderIndex = item.SenderIndex;
                                scanBoardPosition.PortIndex = linkNum;
                                break;
                            }
                        }
                    }
                    // Signalled on every callback path, including a null or empty list, so the
                    // wait ends as soon as the query answers.
                    locker.Set();
                });

            // Waits up to 10000 ms and ignores the return value, so a timeout yields the default
            // position instead of a failure.
            locker.WaitOne(10000, false);

            return scanBoardPosition;
        }

        /// <summary>
        /// 读取读卡回来的数据
        /// </summary>
        /// <param name="info"></param>
        private void ReadScannerDataComplete(CompletedReadScanBdPropInfo info)
        {
            // Both outcomes report the _scannerInfo stored by GetScannerParameter.
            if (info.ReadRes == ReadConfigRes.Succeed)
            {
                // Subscribers get a Clone of the read property instead of the reader's own object.
                ScanBoardProperty scanBdProp = (ScanBoardProperty)info.ScanBdProperty.Clone();
                SetScannerDataResult(new SetScannerResultEventArgs
                {
                    Result = SetScannerResultType.ReadSdramData_Success,
                    ScannerInfo = _scannerInfo,
                    ScanBoardProp = scanBdProp
                });
            }
            else
            {
                SetScannerDataResult(new SetScannerResultEventArgs { Result = SetScannerResultType.ReadSdramData_Fail, ScannerInfo = _scannerInfo });
            }
        }

        /// <summary>
        /// Only irregular cabinets are recalculated. A null or regular property returns untouched
        /// with true, and no table file is written for it. Returns false when the table file
        /// could not be written.
        /// </summary>
        private bool RecaculateScannerParam(ScanBoardProperty scanBoardProp)
        {
            // Regular cabinets keep their point table as it is, and SendScannerParam sends no
            // table file for them.
            if (scanBoardProp == null || scanBoardProp.IsIrRegular == false)
            { 
                return true;
            }

            // Incomplete L and T shapes build the table from a run line. Other irregular shapes
            // use the cabinet's own point-table builder, with an LS9960-specific argument list
            // when that driver chip is set.
            if (scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.InCompleteL ||
               scanBoardProp.CommonIrCabinetMode == CommonIrCabinetType.InCompleteT)
            {
                CommonCabinetBuilder builder = new CommonCabinetBuilder(scanBoardProp);

                CommonCabinetRunLineInfo info = builder.GetRunLine(scanBoardProp.IsSupportHighLoad);
                scanBoardProp.PointTableData = info.PointTableData;
            }
            else
            {
                if (scanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
                {
                    scanBoardProp.PointTableData = scanBoardProp.IrCabinetProp.GetPointTable(scanBoardProp.IsDExtendMode,
                        scanBoardProp.Is64DataGroup,
                        scanBoardProp.IsSymmetricalOutputMode,
                        scanBoardProp.TwentyDataGroupEnable,
                        scanBoardProp.StandardLedModuleProp.ScreenDriveType,
                        scanBoardProp.IsOpen5958Exchange,
                        true, 
                        scanBoardProp.LS9960Data.ScanLineArray);
                }
                else
                {
                    // The pump property is computed from the whole board property and then passed
                    // to the cabinet's point-table builder.
                    IrRegularCabinetPointTableProperty property = new IrRegularCabinetPointTableCaluculotr().GetIrRegularCabinetPumpProperty(scanBoardProp);

                    scanBoardProp.PointTableData =  scanBoardProp.IrCabinetProp.GetPointTable(property);
                }
            }


            // Writes the rebuilt table to the temporary run-line file. A failed write returns false
            // so that SendScannerParam stops instead of sending the file.
            return SavePointTableDataToFile(scanBoardProp);
        }

        /// <summary>
        /// Returns false for regular cabinets or when the write fails. The caller stops the send
        /// when the write fails.
        /// </summary>
        private bool SavePointTableDataToFile(ScanBoardProperty scanBoardProp)
        {
            // RecaculateScannerParam calls this only for irregular boards, so from there the false
            // branch is not reached.
            if (scanBoardProp.IsIrRegular == true)
            {
                FileStream stream = null;
                try
                {
                    // 重算完毕在临时目录下创建线表
                    stream = new FileStream(ConstValue.TEMP_SCANNER_RUNLINE_FILE, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
                    // FileMode.Create truncates any earlier table, so a successful write leaves
                    // only this board's table in the file. A null PointTableData throws inside the
                    // try and gives false.
                    stream.Write(scanBoardProp.PointTableData, 0, scanBoardProp.PointTableData.Length);
                    stream.Close();
                    stream.Dispose();
                }
                catch (Exception e)
                {
                    // The stream is closed on failure too, so a later call can open the same file
                    // again with FileShare.None.
                    Debug.WriteLine("写接收卡线表异常！"+e.ToString());
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                    return  false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 发送扫描板数据
        /// </summary>
        public bool SendScannerParam(ScanBoardProperty scanBoardProp,ScannerInfo scannerInfo)
        {
            // Guard failures raise WriteSdramData_Fail with a null ScannerInfo as well as
            // returning false.
            if (_proxy == null || scanBoardProp == null || scannerInfo == null || string.IsNullOrEmpty(scannerInfo.PortName))
            {
                SetScannerDataResult(new SetScannerResultEventArgs { Result = SetScannerResultType.WriteSdramData_Fail, ScannerInfo = null });
                return false;
            }

            // Recalculation runs before anything is sent, because the irregular branch below sends
            // the file it writes.
            if (!RecaculateScannerParam(scanBoardProp))
            {
                OutputTraceInfo("写接收卡线表失败！");
                SetScannerDataResult(new SetScannerResultEventArgs { Result = SetScannerResultType.WriteSdramData_Fail, ScannerInfo = scannerInfo });
                return false;
            }

            // Irregular boards get up to three extra packets before the recalculate command, in a
            // fixed order: the run-line table file, the real physical group list, then the group
            // output info.
            if (scanBoardProp.IsIrRegular)
            {
                // The table file sent here was written by this run.
                if (File.Exists(ConstValue.TEMP_SCANNER_RUNLINE_FILE))
                {
                    //1、发送线表文件
                    PackageRequestWriteFile fileRequest = TGProtocolParser.SetScanBoardRunLineTable(
                                                                    scannerInfo.PortName,
                                                                    scannerInfo.SenderAddr,
                                                                    scannerInfo.PortAddr,
                                                                    scannerInfo.ScanBoardAddr,
                                                                    CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                                                    "SetScanBoardRunLineTable",
                                                                    false,
                                                                    ConstValue.TEMP_SCANNER_RUNLINE_FILE,
                                                                    0, null, CompletePackageRequest);

                    // Runs after the file request is built and before it is sent; its arguments
                    // are passed as given.
                    CustomTransform.Delay(200, 5);

                    // These extra requests set no UserToken and use tags that the completion
                    // handler does not map, so their completions reach subscribers as Result None
                    // with a null ScannerInfo. A refused send returns false after a trace line,
                    // and the recalculate command is then not sent.
                    if (!this._proxy.SendRequestWriteFile(fileRequest))
                    {
                        OutputTraceInfo("下发大表信息失败！");
                        return false;
                    }
                }

                //2 下发异形箱体实际物理数据组信息
                List<byte> realGroupList;
                // The group packet is sent only when the calculator succeeds and returns a
                // non-empty list. Otherwise this step is skipped and sending continues.
                if (CommonCaculator.GetRealPhysicalGroup(out realGroupList, scanBoardProp))
                {
                    if (realGroupList != null && realGroupList.Count > 0)
                    {
                        byte[] realGroupArray = realGroupList.ToArray();
                        PackageRequestWriteData realGroupRequest = TGProtocolParser.SetIrregularCabinetRealGroup(
                                      scannerInfo.PortName,
                                      scannerInfo.SenderAddr,
                                      scannerInfo.PortAddr,
                                      scannerInfo.ScanBoardAddr,
                                      CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                                      "SetScanner_RealPhysicalGroup",
                                      false,
                                      realGroupArray, null,
                                      CompletePackageRequest);

                        if (!this._proxy.SendRequestWriteData(realGroupRequest))
                        {
                            OutputTraceInfo("异形箱体实际物理数据组信息失败！");
                            return false;
                        }
                    }
                }


                //3 下发异形箱体图像输出信息
                byte[] outPutArray = null;

                // The calculator gets a Clone of the property. A null result skips this packet.
                outPutArray = CommonCaculator.GetIrCabinetGroupDataOutputOnfo((ScanBoardProperty)scanBoardProp.Clone());

                if (outPutArray != null)
                {

                    PackageRequestWriteData outPutRequest = TGProtocolParser.SetIrregularCabinetDataGroupOutputInfo(
                                  scannerInfo.PortName,
                                  scannerInfo.SenderAddr,
                                  scannerInfo.PortAddr,
                                  scannerInfo.ScanBoardAddr,
                                  CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                  "SetIrregularCabinetDataGroupOutputInfo",
                                  false,
                                  outPutArray, null,
                                  CompletePackageRequest);

                    if (!this._proxy.SendRequestWriteData(outPutRequest))
                    {
                        OutputTraceInfo("下发异形箱体图像输出信息失败！");
                        return false;
                    }
                }
            }
            else
            {
                // 发送64组输出Model 
                if (scanBoardProp.Is64DataGroup && scanBoardProp.GroupSwapInfo.Length > 32)
                {
                    // Only the bytes after the first 32 are sent. For example, a 64-byte
                    // GroupSwapInfo sends bytes 32 to 63 (32 bytes), and a 32-byte array does not
                    // reach this line.
                    int len = scanBoardProp.GroupSwapInfo.Length - 32;
                    byte[] groupSwapInfo = new byte[len];
                    Array.Copy(scanBoardProp.GroupSwapInfo, 32, groupSwapInfo, 0, len);

                    PackageRequestWriteData data = TGProtocolParser.SetCabinetData64GroupOutputInfo(
                                 scannerInfo.PortName,
                                 scannerInfo.SenderAddr,
                                 scannerInfo.PortAddr,
                                 scannerInfo.ScanBoardAddr,
                                 CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                 "SetCabinetData64GroupOutputInfo",
                                 false,
                                 groupSwapInfo, null,
                                 CompletePackageRequest);

                    if (!this._proxy.SendRequestWriteData(data))
                    {
                        OutputTraceInfo("下发64规则箱体后32组图像输出信息失败！");
                        return false;
                    }
                }
            }


            // Sent last for both cabinet kinds. Its tag and UserToken are the ones the completion
            // handler maps to WriteSdramData_Success after a poll, or to WriteSdramData_Fail.
            PackageRequestWriteData request = TGProtocolParser.SetRecaculateParameter(
                                        scannerInfo.PortName,
                                        scannerInfo.SenderAddr,
                                        scannerInfo.PortAddr,
                                        scannerInfo.ScanBoardAddr,
                                        CommandTimeOut.SENDER_SIMPLYFILE_TIMEOUT,
                                        ScanerParam_RecaculateCmdTag, false, 0,
                                        null,
                                        CompletePackageRequest);
            request.UserToken = scannerInfo;

            if (!this._proxy.SendRequestWriteData(request))
            {
                OutputTraceInfo("下发重算指令失败！");
                return false;
            }

            return true;
        }


        /// <summary>
        /// The single completion callback for every request built here. It classifies each outcome
        /// by the request's Tag string and takes the target from UserToken.
        /// </summary>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }


            // A failed package result, a failed port communication or a non-zero ack code each
            // counts as failure.
            if (e.Request.PackResult != Nova.Message.Common.PackageResults.Success || e.Request.CommResult != CommResults.Succeed || e.Request.AckCode != 0)
            {
                ScannerInfo scannerInfo = e.Request.UserToken as ScannerInfo;
                DealWithFailureEvents(e.Request.Tag, scannerInfo);
                return;
            }


            ScannerInfo scanner = e.Request.UserToken as ScannerInfo;

            // A successful master reload chains a recalculate command to the same board, addressed
            // from the completed request. The reported result comes from that command's own
            // completion, tagged RecalculateParamsMaster.
            if (e.Request.Tag == this.ScanerMaster_FlashToSdramTag)
            {
                // 重算Flash --》重算Sdram 成功，命令发送重算
                PackageRequestWriteData pack = TGProtocolParser.SetRecaculateParameter(
                             e.Request.PortName, e.Request.DesAddr,
                             e.Request.PortAddr, e.Request.ScanBoardAddr,
                             CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "RecalculateParamsMaster", false,
                             0x00,
                             null, CompletePackageRequest);
                // Carrying the same UserToken keeps the original ScannerInfo in the final event
                // and in the choice of polling target.
                pack.UserToken = e.Request.UserToken;
                // If the send fails, the failure is reported for this operation.
                if (!_proxy.SendRequestWriteData(pack))
                {
                    DealWithFailureEvents("RecalculateParamsMaster", scanner);
                }
                return;
            }

            DealWithSuccessfulEvents(e.Request.Tag, scanner);
        }

        /// <summary>
        /// Maps a completed tag to its success result and decides whether the board is polled
        /// before reporting. Unknown tags give None with no polling.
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

        /// <summary>
        /// Either polls and reports from the poll result, or reports res at once. Example: res
        /// Master_SdramToFlash_Success with a failed poll reports Master_SdramToFlash_Fail with
        /// IsPollingScannerParamSucceed false.
        /// </summary>
        private void PollingScannerDealWith(bool isNeedPollingScanner, ScannerInfo scanner, SetScannerResultType res)
        {
            if (isNeedPollingScanner)
            {
                // A failed poll reports the failure matching the polled operation.
                Action<PollingResult> report = pollingRes =>
                {
                    bool succeed = pollingRes == PollingResult.Success;
                    SetScannerDataResult(new SetScannerResultEventArgs
                    {
                        Result = succeed ? res : PollFail(res),
                        ScannerInfo = scanner,
                        IsPollingScannerParamSucceed = succeed
                    });
                };
                // Broadcast or null targets poll the whole selected port, while a single target
                // polls only its own address. Both calls use SelectedPortName from the base class,
                // not scanner.PortName, and pass 500 and 20 as given.
                if (scanner == null || scanner.IsBroadcast)
                {
                    this._pollingScannerParam.CheckOneComScannerState(this.SelectedPortName, 500, 20).Then(report);
                }
                else
                {
                    this._pollingScannerParam.CheckOneScannerState(this.SelectedPortName, scanner, 500, 20).Then(report);
                }
            }
            else
            {
                // On this path isNeedPollingScanner is false, so IsPollingScannerParamSucceed is
                // always false here.
                SetScannerDataResult(new SetScannerResultEventArgs
                {
                    Result = res,
                    ScannerInfo = scanner,
                    IsPollingScannerParamSucceed = isNeedPollingScanner
                });
            }
        }

        /// <summary>
        /// Maps a polled result to the failure reported when its poll fails: a slave store, master
        /// store and master reload report their own failure, every other operation reports
        /// WriteSdramData_Fail.
        /// </summary>
        private static SetScannerResultType PollFail(SetScannerResultType res)
        {
            return res == SetScannerResultType.Slave_SdramToFlash_Success ? SetScannerResultType.Slave_SdramToFlash_Fail
                : res == SetScannerResultType.Master_SdramToFlash_Success ? SetScannerResultType.Master_SdramToFlash_Fail
                : res == SetScannerResultType.Master_FlashToSdram_Success ? SetScannerResultType.Master_FlashToSdram_Fail
                : SetScannerResultType.WriteSdramData_Fail;
        }

        /// <summary>
        /// Maps a failed tag to its failure result without polling. Unmapped tags, such as those of
        /// the extra packets from SendScannerParam, give None.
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
            else if (tag == ScanerMaster_FlashToSdramTag || tag == "RecalculateParamsMaster")
            {
                res = SetScannerResultType.Master_FlashToSdram_Fail;
            }
            else if (tag == ScanerParam_RecaculateCmdTag)
            {
                res = SetScannerResultType.WriteSdramData_Fail;
            }
            SetScannerDataResult(new SetScannerResultEventArgs { Result = res, ScannerInfo = scanner});
        }

        /// <summary>
        /// Handlers run synchronously on whatever thread calls this, which for completions and
        /// polls is the callback's thread.
        /// </summary>
        private void SetScannerDataResult(SetScannerResultEventArgs args)
        {
            if (SetScannerDataResultEvent != null)
            {
                SetScannerDataResultEvent(this, args);
            }
        }

        /// <summary>
        /// Writes to System.Diagnostics.Trace, so the text goes to whichever trace listeners are
        /// configured.
        /// </summary>
        private void OutputTraceInfo(string info)
        {
            Trace.WriteLine(DebugConstValue + info + ":@@@@@@@@");
        }
    }
}
