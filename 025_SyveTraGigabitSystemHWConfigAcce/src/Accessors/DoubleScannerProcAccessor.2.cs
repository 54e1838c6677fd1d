/*
 * Moves scanner parameters between flash and SDRAM on the master and slave side through an
 * asynchronous request proxy, and turns each finished operation into one result event. Each public
 * method builds a write request with TGProtocolParser, tags it with one of four fixed strings,
 * attaches the ScannerInfo as UserToken and hands it to the proxy. It returns false for null input
 * or a refused send. Completions arrive in CompletePackageRequest, which uses the tag to choose a
 * success or failure result. A successful master flash-to-SDRAM reload is not reported at once: it
 * first triggers a recalculate request, and that request's completion produces the final result.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors
{
    /// <summary>
    /// 配置相关函数
    /// 判断形成某种功能
    /// 合并多个请求的类
    /// </summary>
    public class DoubleScannerProcAccessor
    {
        #region [定义变量]
        /// <summary>
        /// Proxy that sends every request; the completion callback returns early without raising an
        /// event when it is null.
        /// </summary>
        private SyveTra.Message.Client.ILCTServerBaseProxy _proxy = null;
        private readonly string DebugConstValue = "";

        /// <summary>
        /// The four tags tell the callback which operation a completed request belongs to.
        /// CompletePackageRequest and both result mappers match them by string equality, so the
        /// same field must be used when sending and when matching.
        /// </summary>
        private readonly string ScanerSlave_SdramToFlashTag = "ScanerSlave_SdramToFlashTag";
        private readonly string ScanerSlava_FlashToSdramTag = "ScanerSlava_FlashToSdramTag";
        private readonly string ScanerMaster_FlashToSdramTag = "ScanerMaster_FlashToSdramTag";
        private readonly string ScanerMaster_SdramToFlashTag = "ScanerMaster_SdramToFlashTag";


        #endregion

        /// <summary>
        /// Raised for each finished operation, for success and failure alike, with the mapped
        /// result and the ScannerInfo taken from the request's UserToken.
        /// </summary>
        public event DoubleScannerProcRequestEventHandle SetScannerDataResultEvent;

        public DoubleScannerProcAccessor(SyveTra.Message.Client.ILCTServerBaseProxy proxy)
        {
            _proxy = proxy;
        }

        #region Scaner


        public bool ScanerMasterFlashToSdram(SyveTra.GigabitSystem.Common.ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            // Sector number passed to the reload command; ScanerMasterSdramToFlash passes 11 to
            // the store command instead.
            int sector = 10;
            // CompletePackageRequest is the callback, so this result comes back there under
            // ScanerMaster_FlashToSdramTag, which is the one tag that leads to an extra
            // recalculate step.
            PackageRequestWriteData writeAreaData2SdramRequest = TGProtocolParser.SetParameterReloadFromSpiFlash
               (scannerInfo.PortName,
               scannerInfo.SenderAddr,
               scannerInfo.PortAddr,
               scannerInfo.ScanBoardAddr,
               CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
               this.ScanerMaster_FlashToSdramTag,
               false,
               sector,
               null,
               CompletePackageRequest);

            // UserToken carries the ScannerInfo through the proxy so the callback can put it in
            // the result event.
            writeAreaData2SdramRequest.UserToken = scannerInfo;
            // A false return means the proxy did not accept the request; the caller gets false and
            // a trace line is written.
            if (!_proxy.SendRequestWriteData(writeAreaData2SdramRequest))
            {
                OutputTraceInfo("将应用区数据写到SDRAM失败！");
                return false;
            }
            return true;
        }

        public bool ScanerMasterSdramToFlash(SyveTra.GigabitSystem.Common.ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            int sector = 11;
            PackageRequestWriteData writeAreaData2FlashRequest = TGProtocolParser.SetParameterStore2SpiFlash
               (scannerInfo.PortName,
               scannerInfo.SenderAddr,
               scannerInfo.PortAddr,
               scannerInfo.ScanBoardAddr,
               CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
               this.ScanerMaster_SdramToFlashTag,
               false,
               sector,
               null,
               CompletePackageRequest);

            writeAreaData2FlashRequest.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(writeAreaData2FlashRequest))
            {
                OutputTraceInfo("将Flash应用区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The slave variant takes no sector argument, and its completion is reported directly
        /// without a follow-up request.
        /// </summary>
        public bool ScanerSlavaFlashToSdram(SyveTra.GigabitSystem.Common.ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData readParamRequest = TGProtocolParser.WriteScanerSlavaFlashToSdram(
                   scannerInfo.PortName,
                   scannerInfo.SenderAddr,
                   scannerInfo.PortAddr,
                   scannerInfo.ScanBoardAddr,
                   CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                   this.ScanerSlava_FlashToSdramTag,
                   false,
                   null,
                   CompletePackageRequest);

            readParamRequest.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(readParamRequest))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Sends the same request as the one-argument overload; for a broadcast scanner it also
        /// rewrites the ScannerInfo addresses from scanBoardPosition.
        /// </summary>
        public bool ScanerSlavaFlashToSdram(SyveTra.GigabitSystem.Common.ScannerInfo scannerInfo, ScanBoardPosition scanBoardPosition)
        {
            //将scaner 从指定的扫描板器件搬移到sdram中
            if (scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData readParamRequest = TGProtocolParser.WriteScanerSlavaFlashToSdram(
                   scannerInfo.PortName,
                   scannerInfo.SenderAddr,
                   scannerInfo.PortAddr,
                   scannerInfo.ScanBoardAddr,
                   CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                   this.ScanerSlava_FlashToSdramTag,
                   false,
                   null,
                   CompletePackageRequest);
            // The request above was already built from the original address values. The rewrite
            // therefore changes only the ScannerInfo object, which the caller also holds and the
            // result event carries, not the addresses inside the request.
            if (scannerInfo.IsBroadcast)
            {
                scannerInfo.SenderAddr = (byte)scanBoardPosition.SenderIndex;
                scannerInfo.PortAddr = (byte)scanBoardPosition.PortIndex;
                // The scan board index keeps the full width of the scan board address.
                scannerInfo.ScanBoardAddr = (ushort)scanBoardPosition.ScanBdIndex;
            }
            readParamRequest.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(readParamRequest))
            {
                OutputTraceInfo("将Flash工厂区的数据写到Sdram 失败！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// The SDRAM-to-slave-flash tag makes this completion map to the Slave_SdramToFlash
        /// results.
        /// </summary>
        public bool ScanerSdramToSlaveFlash(SyveTra.GigabitSystem.Common.ScannerInfo scannerInfo)
        {
            if (scannerInfo == null)
            {
                return false;
            }
            PackageRequestWriteData readParamRequest = TGProtocolParser.WriteScanerSdramToSlaveFlash(
                   scannerInfo.PortName,
                   scannerInfo.SenderAddr,
                   scannerInfo.PortAddr,
                   scannerInfo.ScanBoardAddr,
                   CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                   this.ScanerSlave_SdramToFlashTag,
                   false,
                   null,
                   CompletePackageRequest);

            readParamRequest.UserToken = scannerInfo;
            if (!_proxy.SendRequestWriteData(readParamRequest))
            {
                OutputTraceInfo("将Sdram数据写到FLASH工厂区失败！");
                return false;
            }
            return true;
        }

        #endregion

        #region proxy event proc
        /// <summary>
        /// 数据传输事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletePackageRequest(object sender, CompletePackageRequestEventArgs e)
        {
            if (_proxy == null)
            {
                return;
            }
            // A request counts as failed if packaging failed, communication failed or the device
            // ack code is non-zero; any one of these is enough.
            if (e.Request.PackResult != PackageResults.Success || e.Request.CommResult != CommResults.Success || e.Request.AckCode != 0)
            {
                //通讯失败
                SyveTra.GigabitSystem.Common.ScannerInfo scanner = e.Request.UserToken as SyveTra.GigabitSystem.Common.ScannerInfo;
                // If UserToken is not a ScannerInfo, scanner is null and the failure event carries
                // null.
                DealWithFailureEvents(e.Request.Tag, scanner);
            }
            else
            {
                SyveTra.GigabitSystem.Common.ScannerInfo scanner = e.Request.UserToken as SyveTra.GigabitSystem.Common.ScannerInfo;
                // Only the master reload is chained. For example, ScanerMasterFlashToSdram
                // completes successfully, and a recalculate request goes to the same address with
                // tag RecalculateParamsMaster. When that request completes, this callback runs
                // again, and DealWithSuccessfulEvents maps the new tag to
                // Master_FlashToSdram_Success.
                if (e.Request.Tag == ScanerMaster_FlashToSdramTag)
                {
                    PackageRequestWriteData writeRequest
                        = TGProtocolParser.SetRecaculateParameter(e.Request.PortName, e.Request.DesAddr, e.Request.PortAddr, e.Request.ScanBoardAddr,
                                                                  CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "RecalculateParamsMaster", false,
                                                                  0, null, CompletePackageRequest);
                    // Forwarding the token keeps the original ScannerInfo in the final event.
                    writeRequest.UserToken = e.Request.UserToken;
                    // If the send fails, the failure is reported for the reload.
                    if (!_proxy.SendRequestWriteData(writeRequest))
                    {
                        DealWithFailureEvents("RecalculateParamsMaster", scanner);
                    }
                }
                else
                {
                    DealWithSuccessfulEvents(e.Request.Tag, scanner);
                }
            }
        }

        /// <summary>
        /// 根据标签发出成功结果事件
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="scanner"></param>
        private void DealWithSuccessfulEvents(string tag, SyveTra.GigabitSystem.Common.ScannerInfo scanner)
        {
            // A tag that matches none of the branches leaves None, and the event is still raised
            // with None.
            SetScannerResultType setResult = SetScannerResultType.None;
            if (tag == ScanerSlave_SdramToFlashTag)
            {
                setResult = SetScannerResultType.Slave_SdramToFlash_Success;
            }
            else if (tag == ScanerSlava_FlashToSdramTag)
            {
                setResult = SetScannerResultType.Slava_FlashToSdram_Success;
            }
            else if (tag == ScanerMaster_SdramToFlashTag)
            {
                setResult = SetScannerResultType.Master_SdramToFlash_Success;
            }
            else if (tag == ScanerMaster_FlashToSdramTag || tag == "RecalculateParamsMaster")
            {
                setResult = SetScannerResultType.Master_FlashToSdram_Success;
            }
            // With no subscriber the result is discarded; the check avoids invoking a null
            // delegate.
            if (SetScannerDataResultEvent == null)
            {
                return;
            }
            SetScannerDataResultEvent(this, new SetScannerResultEventArgs()
            {
                Result = setResult,
                ScannerInfo = scanner,
            });
        }
        /// <summary>
        /// Mirrors DealWithSuccessfulEvents with Fail results, so when a tag is added both mappings
        /// need to stay in step.
        /// </summary>
        private void DealWithFailureEvents(string tag, SyveTra.GigabitSystem.Common.ScannerInfo scanner)
        {
            // A failed "RecalculateParamsMaster" request is reported as a master reload failure.
            SetScannerResultType setResult = SetScannerResultType.None;
            if (tag == ScanerSlave_SdramToFlashTag)
            {
                setResult = SetScannerResultType.Slave_SdramToFlash_Fail;
            }
            else if (tag == ScanerSlava_FlashToSdramTag)
            {
                setResult = SetScannerResultType.Slava_FlashToSdram_Fail;
            }
            else if (tag == ScanerMaster_SdramToFlashTag)
            {
                setResult = SetScannerResultType.Master_SdramToFlash_Fail;
            }
            else if (tag == ScanerMaster_FlashToSdramTag || tag == "RecalculateParamsMaster")
            {
                setResult = SetScannerResultType.Master_FlashToSdram_Fail;
            }
            if (SetScannerDataResultEvent == null)
            {
                return;
            }
            SetScannerDataResultEvent(this, new SetScannerResultEventArgs()
            {
                Result = setResult,
                ScannerInfo = scanner,
            });
        }
        #endregion

        private void OutputTraceInfo(string info)
        {
            // Each message is prefixed with DebugConstValue and followed by a fixed marker, and is
            // written through System.Diagnostics.Trace to the configured trace listeners.
            System.Diagnostics.Trace.WriteLine(this.DebugConstValue + info + ":@@@@@@@@");
        }
    }
}
